using UnityEngine;
using PParam3.PParamData_One;

namespace PO.UI
{
}
