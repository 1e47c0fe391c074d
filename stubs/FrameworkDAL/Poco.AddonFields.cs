// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.AddonFields, written from their callers.
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;

namespace Evrenia.FrameworkDAL.Poco.AddonFields
{
    // The add-on fields of an entity (a dictionary read from its JSON column) seen as an object whose
    // members are the field names, so that it serializes as {"Field": value, ...}.
    public class HashtableDynamicObject : DynamicObject
    {
        private readonly IDictionary attributes;

        public HashtableDynamicObject(IDictionary Attributes)
        {
            attributes = Attributes ?? new Hashtable();
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            foreach (object Key in attributes.Keys)
            {
                yield return System.Convert.ToString(Key);
            }
        }

        public override bool TryGetMember(GetMemberBinder Binder, out object Result)
        {
            Result = attributes.Contains(Binder.Name) ? attributes[Binder.Name] : null;
            return true;
        }

        public override bool TrySetMember(SetMemberBinder Binder, object Value)
        {
            attributes[Binder.Name] = Value;
            return true;
        }
    }
}
