using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace InterLayer.Common.CommonSimpleNodes
{
    /// <summary>
    /// A binding list that shows bound controls only the named properties of its items, under the given list name.
    /// </summary>
    public class TypedBindingList<T> : BindingList<T>, ITypedList
    {
        private readonly List<string> propertyNames;
        private readonly string listName;

        public TypedBindingList(IEnumerable<T> items, List<string> propertyNames, string listName) : base(items.ToList())
        {
            this.propertyNames = propertyNames;
            this.listName = listName;
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptor[] properties = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Where(p => propertyNames.Contains(p.Name))
                .ToArray();
            return new PropertyDescriptorCollection(properties);
        }

        public string GetListName(PropertyDescriptor[] listAccessors) => listName;
    }
}
