/*
 * One named value with its display label, as stored by Fields.
 */
using System;

namespace ALRELIA.GP.gpFile
{
    class Field
    {
        public string FieldName;
        public string Description;
        public Object Value;
    }
}
