/*
 * A PropertyAttribute with no data, used only as a marker on fields.
 */
using UnityEngine;

namespace PO
{
    public class ShowOnlyAttribute : PropertyAttribute
    {
        public ShowOnlyAttribute()
        {

        }
    }
}
