// Does the host's part: runs the template for one entity and writes its file.
using System;
using System.IO;
using System.Linq;
using Kontac.Net.SmartCode.Model;
using NHibernateTemplates;

var template = new IService
{
  Project = new Project( args[0] ),
  Entity  = new Entity( args[1] ),
  Table   = new TableSchema( args.Skip( 2 ).Select( type => new ColumnSchema( type, true ) ).ToList( ) )
};
template.ProduceCode( );
if ( template.CreateOutputFile )
{
  string path = Path.Combine( template.OutputFolder, template.OutputFileName( ) );
  Directory.CreateDirectory( template.OutputFolder );
  File.WriteAllText( path, template.Code );
  Console.WriteLine( path );
}
