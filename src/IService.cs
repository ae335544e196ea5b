/*
 * Writes, for one entity, the C# source of a service interface that the generated code places in
 * the Core/ServiceInterfaces namespace. The constructor sets the template's metadata and output
 * folder, OutputFileName builds the file name from the singular entity code, and ProduceCode emits
 * the interface text line by line. The GetById signature depends on how many primary key columns
 * the entity's table has.
 */
using System.Collections.Generic;

using Kontac.Net.SmartCode.Model;
using Kontac.Net.SmartCode.Model.Enums;
using Kontac.Net.SmartCode.Model.Templates;

namespace NHibernateTemplates
{
  public class IService : EntityTemplate
  {
    public IService ( ):base( )
    {
      CreateOutputFile = true;
      Description      = "Generates an interface for the service class that allows communication with the data access layer";
      Name             = "IService";
      OutputFolder     = "Core/ServiceInterfaces";
    }


    /// <summary>
    /// Returns the output filename for the current entity.
    /// </summary>
    /// <returns>filename</returns>
    public override string OutputFileName( )
    {
      // MakeSingle is used here and for the interface name in ProduceCode, so the file name and the
      // declared interface stay in step.
      return string.Format("I{0}Service.cs", Helper.MakeSingle( Entity.Code ) );
    }

    /// <summary>
    /// Iniciates the code generation process.
    /// </summary>
    public override void ProduceCode() 
    {
      // The key columns are read once, and only their count and the first column's type are used
      // below.
      IList<ColumnSchema>        primaryKeys = Table.PrimaryKeyColumns( );

      WriteLine( "using System;" );
      WriteLine( "using System.Collections.Generic;" );
      WriteLine( "using System.Text;" );      
      W();
      // The generated using and namespace both take Project.Code through PascalCase, so the two
      // stay consistent.
      WriteLine( "using {0}.Core.Domain;", 
                  Helper.PascalCase( Project.Code ) );
      W();
      WriteLine( "namespace {0}.Core.ServiceInterfaces", Helper.PascalCase( Project.Code ) );
      WriteLine( "{" );
      WriteLine( "    /// <summary>" );
      WriteLine( "    /// Service interface that serves to communicate with the data access layer." );
      WriteLine( "    /// </summary>" );
      WriteLine( "    public interface I{0}Service", Helper.MakeSingle( Entity.Code ) );
      WriteLine( "    {" );
      W( );
      // Delete's type comes from ClassName and its parameter name from MakeParameter, the same
      // pair used by SaveOrUpdate and Save.
      WriteLine( "        void Delete({0});", 
                 Helper.ClassName( Entity.Code ) + " " + Helper.MakeParameter( Entity.Code) );
      WriteLine( "        {0} SaveOrUpdate({0} {1});", 
                 Helper.ClassName( Entity.Code),
                 Helper.MakeParameter( Entity.Code));
      WriteLine( "        {0} Save({0} {1});",
                 Helper.ClassName( Entity.Code ),
                 Helper.MakeParameter( Entity.Code ) );

      // With exactly one key column, its NetDataType is used directly; zero or several columns
      // fall to the entity's nested DomainObjectID type.
      if ( primaryKeys.Count == 1 )
        WriteLine( "        {0} GetById ( {1} id );", Helper.ClassName( Entity.Code ), primaryKeys[0].NetDataType );
      else
        WriteLine( "        {0} GetById ( {0}.DomainObjectID id );", Helper.ClassName( Entity.Code ));

      WriteLine( "        List<{0}> GetAll();", Helper.ClassName( Entity.Code ) );

      // These close the interface and namespace braces opened above, in that order.
      WriteLine("    }");
      WriteLine("}");          
    }
  }
}
