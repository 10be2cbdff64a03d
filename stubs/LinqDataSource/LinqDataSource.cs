// Stand-in for the parts of LinqDataSource that Mono's System.Web.Extensions leaves out: its select
// returns the whole table (Where and WhereParameters are ignored) and its update and delete throw
// NotImplementedException. This view selects the table named by TableName filtered by WhereParameters
// as AutoGenerateWhereClause does (each parameter equal to the property of its name, run as a query),
// and updates or deletes the row given by the data keys through the DataContext. web.config maps
// asp:LinqDataSource to it (tagMapping).
using System;
using System.Collections;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Stubs
{
    public class LinqDataSource : System.Web.UI.WebControls.LinqDataSource
    {
        protected override LinqDataSourceView CreateView()
        {
            return new View(this, Context);
        }

        class View : LinqDataSourceView
        {
            readonly LinqDataSource owner;

            public View(LinqDataSource owner, HttpContext context) : base(owner, "DefaultView", context)
            {
                this.owner = owner;
            }

            // The rows of the table whose properties equal the given values.
            IQueryable Rows(DataContext context, IDictionary values)
            {
                var table = (IQueryable)context.GetType().GetProperty(TableName).GetValue(context, null);
                var row = Expression.Parameter(table.ElementType, "row");
                Expression filter = null;
                foreach (DictionaryEntry value in values)
                {
                    var property = Expression.Property(row, (string)value.Key);
                    var equal = Expression.Equal(property, Expression.Constant(Convert.ChangeType(value.Value, property.Type), property.Type));
                    filter = filter == null ? equal : Expression.AndAlso(filter, equal);
                }
                if (filter == null) return table;
                return table.Provider.CreateQuery(Expression.Call(typeof(Queryable), "Where", new[] { table.ElementType },
                    table.Expression, Expression.Quote(Expression.Lambda(filter, row))));
            }

            bool selecting;

            // Reading a parameter whose value has changed since the page loaded (a list bound just before)
            // raises this; Mono's Repeater would then bind again inside its binding and list every row twice.
            protected override void OnDataSourceViewChanged(EventArgs e)
            {
                if (!selecting) base.OnDataSourceViewChanged(e);
            }

            protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
            {
                selecting = true;
                IDictionary values = WhereParameters.GetValues(owner.Context, owner);
                selecting = false;
                // As ASP.NET's LinqDataSource does by default, a parameter without a value selects nothing.
                if (values.Values.Cast<object>().Contains(null)) return new object[0];
                return Rows((DataContext)CreateContext(ContextType), values);
            }

            // Applies the change to each row that the keys give, then submits it.
            int Change(IDictionary keys, Action<ITable, object> change)
            {
                var context = (DataContext)CreateContext(ContextType);
                IQueryable query = Rows(context, keys);
                var rows = new ArrayList();
                foreach (object row in query) rows.Add(row);
                foreach (object row in rows) change(context.GetTable(query.ElementType), row);
                context.SubmitChanges();
                return rows.Count;
            }

            protected override int ExecuteUpdate(IDictionary keys, IDictionary values, IDictionary oldValues)
            {
                return Change(keys, (table, row) =>
                {
                    foreach (DictionaryEntry value in values)
                    {
                        var property = row.GetType().GetProperty((string)value.Key);
                        property.SetValue(row, value.Value == null ? null : Convert.ChangeType(value.Value, property.PropertyType), null);
                    }
                });
            }

            protected override int ExecuteDelete(IDictionary keys, IDictionary oldValues)
            {
                return Change(keys, (table, row) => table.DeleteOnSubmit(row));
            }
        }
    }
}
