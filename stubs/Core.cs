// Stands in for the CMS that loads the plug-in: only what the plug-in calls.
using System;
using System.Collections.Generic;

namespace EPiServer.Core
{
    public class PageData
    {
        internal PageData(int id, Dictionary<string, object> pageObjects)
        {
            Id = id;
            PageObjects = new PageObjectCollection(pageObjects);
        }

        internal int Id { get; private set; }

        public PageObjectCollection PageObjects { get; private set; }

        public bool IsModified
        {
            get { return PageObjects.Modified; }
        }

        public PageData CreateWritableClone()
        {
            return new PageData(Id, new Dictionary<string, object>(PageObjects.Objects));
        }
    }

    public class PageObjectCollection
    {
        internal PageObjectCollection(Dictionary<string, object> objects)
        {
            Objects = objects;
        }

        internal Dictionary<string, object> Objects { get; private set; }

        internal bool Modified { get; private set; }

        public object this[string name]
        {
            get
            {
                object value;
                Objects.TryGetValue(name, out value);
                return value;
            }
            set
            {
                Objects[name] = value;
                Modified = true;
            }
        }

        public void SetObjectModified(string name)
        {
            Modified = true;
        }
    }

    public abstract class PropertyData
    {
        public object Value { get; set; }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }

    public class PropertyString : PropertyData
    {
        public PropertyString(string value)
        {
            Value = value;
        }
    }

    public class PropertyDataCollection : Dictionary<string, PropertyData>
    {
    }
}
