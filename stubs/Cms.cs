// Stands in for the CMS that loads the plug-in: only what the plug-in calls, published pages kept in memory by id.
using EPiServer.Core;
using EPiServer.DataAccess;
using EPiServer.Security;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web.UI;

namespace EPiServer
{
    public class PageBase : Page
    {
        public PageData CurrentPage
        {
            get { return DataFactory.Instance.GetPage(Convert.ToInt32(Request.QueryString["id"])); }
        }
    }

    public class UserControlBase : UserControl
    {
        public PageBase PageBase
        {
            get { return (PageBase)Page; }
        }
    }

    public class DataFactory
    {
        public static readonly DataFactory Instance = new DataFactory();
        private readonly ConcurrentDictionary<int, PageData> _pages = new ConcurrentDictionary<int, PageData>();

        internal PageData GetPage(int id)
        {
            PageData page;
            // In this stub an id with no published page gives a new empty page, whereas the CMS's
            // DataFactory.GetPage throws PageNotFoundException.
            return _pages.TryGetValue(id, out page) ? page : new PageData(id, new Dictionary<string, object>());
        }

        public void Save(PageData page, SaveAction action, AccessLevel access)
        {
            if (action.HasFlag(SaveAction.Publish))
                _pages[page.Id] = page.CreateWritableClone();
        }
    }
}

namespace EPiServer.DataAccess
{
    [System.Flags]
    public enum SaveAction
    {
        Publish = 1,
        ForceCurrentVersion = 2
    }
}

namespace EPiServer.Security
{
    public enum AccessLevel
    {
        NoAccess = 0
    }
}

namespace EPiServer.DynamicContent
{
    public interface IDynamicContent
    {
        Control GetControl(PageBase hostPage);
        PropertyDataCollection Properties { get; }
        string Render(PageBase hostPage);
        bool RendersWithControl { get; }
        string State { get; set; }
    }
}
