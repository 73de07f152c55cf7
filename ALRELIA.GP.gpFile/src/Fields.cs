/*
 * Keeps one Field per name in a Hashtable; adding a name that already exists replaces the earlier
 * entry and returns the new Field.
 */
using System;
using System.Collections;

namespace ALRELIA.GP.gpFile
{
    class Fields
    {
        Hashtable collection = new Hashtable();
        public Field Add(string fieldName, string description, Object value)
        {
            Field field = new Field();

            field.FieldName = fieldName;
            field.Description = description;
            field.Value = value;
            collection[(Object)fieldName] = field;

            return field;

        }
    }

}
