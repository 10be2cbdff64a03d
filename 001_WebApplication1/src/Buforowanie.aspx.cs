/*
 * Shows the current time beside a time kept in the application-wide cache, which all users share,
 * so the second box keeps an older value while the cache entry lives.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class Buforowanie : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            tbxCurrentDate.Text = DateTime.Now.ToString();
            tbxCachedDate.Text = GetDateFromCache().ToString();
        }

        private DateTime GetDateFromCache()
        {
            DateTime resDateTime = DateTime.MinValue;

            if (HttpRuntime.Cache["date"] != null)
            {
                resDateTime = (DateTime)HttpRuntime.Cache["date"];
            }
            else
            {
                resDateTime = DateTime.Now;
                // Sliding expiration of 30 seconds: each read renews the entry, so the stored time
                // lasts until 30 seconds pass with no request; loads every 20 seconds keep showing
                // the first time.
                HttpRuntime.Cache.Add("date",
                                    resDateTime,
                                    null,
                                    System.Web.Caching.Cache.NoAbsoluteExpiration,
                                    TimeSpan.FromSeconds(30),
                                    System.Web.Caching.CacheItemPriority.Normal,
                                    null);
            }

            return resDateTime;
        }

    }
}
