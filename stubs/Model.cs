// Stand-in for the code-generator host's model library: only what src/IService.cs calls.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Humanizer;

namespace Kontac.Net.SmartCode.Model.Enums
{
}

namespace Kontac.Net.SmartCode.Model
{
  /// <summary>The project, by its code.</summary>
  public record Project( string Code );

  /// <summary>The entity, by its code.</summary>
  public record Entity( string Code );

  /// <summary>A column: its .NET type and whether it is in the primary key.</summary>
  public record ColumnSchema( string NetDataType, bool IsPrimaryKey );

  /// <summary>The entity's table and its columns.</summary>
  public record TableSchema( List<ColumnSchema> Columns )
  {
    /// <summary>Its primary key columns.</summary>
    public IList<ColumnSchema> PrimaryKeyColumns( ) => Columns.Where( c => c.IsPrimaryKey ).ToList( );
  }

  /// <summary>Naming rules, handed on to Humanizer.</summary>
  public static class Helper
  {
    /// <summary>"order_details" gives "OrderDetails".</summary>
    public static string PascalCase( string code ) => code.Pascalize( );
    /// <summary>"Customers" gives "Customer".</summary>
    public static string MakeSingle( string code ) => code.Singularize( false );
    /// <summary>"order_lines" gives "OrderLine".</summary>
    public static string ClassName( string code ) => MakeSingle( PascalCase( code ) );
    /// <summary>"OrderLines" gives "orderLine".</summary>
    public static string MakeParameter( string code ) => ClassName( code ).Camelize( );
  }
}

namespace Kontac.Net.SmartCode.Model.Templates
{
  /// <summary>Base of per-entity templates; keeps what they write.</summary>
  public abstract class EntityTemplate
  {
    private readonly StringBuilder code = new( );
    /// <summary>Set by the template.</summary>
    public bool CreateOutputFile;
    /// <summary>Set by the template.</summary>
    public string Description, Name, OutputFolder;
    /// <summary>Set by the host.</summary>
    public Project Project;
    /// <summary>Set by the host.</summary>
    public Entity Entity;
    /// <summary>Set by the host.</summary>
    public TableSchema Table;
    /// <summary>The code written.</summary>
    public string Code => code.ToString( );
    /// <summary>File name for the entity.</summary>
    public abstract string OutputFileName( );
    /// <summary>Writes the entity's code.</summary>
    public abstract void ProduceCode( );

    /// <summary>Writes the text as it stands, or formatted with args.</summary>
    public void WriteLine( string format, params object[] args ) => code.AppendLine( args.Length == 0 ? format : string.Format( format, args ) );
    /// <summary>Writes an empty line.</summary>
    public void W( ) => code.AppendLine( );
  }
}
