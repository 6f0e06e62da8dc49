using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
}
