/*
 * Builds the AI object for a unit from its AIData row. The row's AIClass names a class in PO.AI,
 * with a _Remote suffix for remote AI, and that class is created by reflection with a new
 * Property. When no such type exists, a Scarecrow is created instead.
 */
using System;
using UnityEngine;

namespace PO
{
 namespace AI
 {
  public static class Factory
  {
   public static Object create ( int ai_data_id, UnitRef owner, bool remote_ai )
   {
    return create ( ( PParam3.PParamData_One._ID_AIData ) ai_data_id, owner, remote_ai );
   }

   public static Object create ( PParam3.PParamData_One._ID_AIData ai_data_id, UnitRef owner, bool remote_ai )
   {
    Object object_ai = null;

    var pd = PParam.Instance.GetData_AIData ( ( int ) ai_data_id );
    Property ai_property = new Property ( pd, owner );

    var class_name = "PO.AI.Scarecrow";
    if ( remote_ai )
    {
     class_name = string.Format ( "PO.AI.{0}_Remote", pd.AIClass );
    }
    else
    {
     class_name = string.Format ( "PO.AI.{0}", pd.AIClass ); //로컬클래스
    }

    var type = Type.GetType ( class_name );

    if ( type != null )
    {
     object_ai = ( Object ) Activator.CreateInstance ( type, ai_property );
    }
    else
    {
     object_ai = new Scarecrow ( ai_property );
    }

    return object_ai;
   }
  }
 }
}
