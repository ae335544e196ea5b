/*
 * Each test builds the template through Run and then looks for expected lines in its Code, so it
 * checks the output text rather than the template's inner steps.
 */
using System.Linq;
using Kontac.Net.SmartCode.Model;
using NHibernateTemplates;
using Xunit;

public class IServiceTests
{
  // Sets the template up as the example does.
  static IService Run( string entity, params ColumnSchema[] columns )
  {
    var template = new IService { Project = new Project( "northwind" ), Entity = new Entity( entity ), Table = new TableSchema( columns.ToList( ) ) };
    // Code only holds what ProduceCode writes, so it must run before any assertion reads it.
    template.ProduceCode( );
    return template;
  }

  [Fact]
  public void WritesTheInterfaceTypedByTheOneKeyColumn( )
  {
    // The string column is the only key, so GetById must take a string, and "Customers" must give
    // Customer.
    var template = Run( "Customers", new ColumnSchema( "int", false ), new ColumnSchema( "string", true ) );
    Assert.Equal( "ICustomerService.cs", template.OutputFileName( ) );
    foreach ( var line in new[] { "namespace Northwind.Core.ServiceInterfaces", "interface ICustomerService",
                                  "void Delete(Customer customer);", "Customer Save(Customer customer);", "Customer GetById ( string id );" } )
      Assert.Contains( line, template.Code );
  }

  [Fact]
  public void TakesTheDomainObjectIdUnlessOneKeyColumn( )
  {
    var key = new ColumnSchema( "int", true );
    // Two key columns and none are both checked, and each must fall back to
    // OrderLine.DomainObjectID.
    foreach ( var template in new[] { Run( "order_lines", key, key ), Run( "order_lines", new ColumnSchema( "int", false ) ) } )
      Assert.Contains( "OrderLine GetById ( OrderLine.DomainObjectID id );", template.Code );
  }
}
