/*
 * Builds and sends outgoing remote calls for jewellery-box and jewel-enchant results. Each method
 * creates a fresh Proud message, copies the core's simple-packet mode onto it, writes a fixed RMI
 * ID and then marshals its arguments in a set order before handing everything to RmiSend. Paired
 * overloads differ only in taking one HostID or an array, and both write the same bytes. The
 * receiving side must read the fields in exactly this order for the message to decode.
 */
namespace GameS2C
{
  using System.Collections.Generic;
  

  public partial class Proxy: Nettention.Proud.RmiProxy
  {
  	/// <summary>
  	/// Sends ID 27618 with the box message, item list and slot list to every host in remotes, and
  	/// returns RmiSend's result.
  	/// </summary>
  	public bool Res_JewelleryInsertBox(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.JewelleryBoxMessage message, List<Shared.ItemData> itemDatas, List<Shared.JewellerySlotData> jewellerySlotDatas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		// The message takes its packet mode from the shared core at send time rather than keeping
  		// a fixed setting.
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		// The same ID is written into the payload here and passed again to RmiSend, so both values
  		// must change together.
  		__rmiID__=(Nettention.Proud.RmiID)27618;
  		__msg__.Write(__rmiID__);
  		// Argument order defines the wire layout. Reordering these writes changes what the
  		// receiver decodes for this ID.
  		Shared.Marshaler.Write(__msg__, message);
  		Shared.Marshaler.Write(__msg__, itemDatas);
  		Shared.Marshaler.Write(__msg__, jewellerySlotDatas);
  
  		// The empty string and the repeated ID are passed straight through to RmiSend, whose
  		// boolean result becomes this method's return value.
  		return RmiSend(remotes, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27618);
  
  	}
  	/// <summary>
  	/// Extract result under ID 27619. It has the same payload layout as the insert result.
  	/// </summary>
  	public bool Res_JewelleryExtractBox(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.JewelleryBoxMessage message, List<Shared.ItemData> itemDatas, List<Shared.JewellerySlotData> jewellerySlotDatas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		__rmiID__=(Nettention.Proud.RmiID)27619;
  		__msg__.Write(__rmiID__);
  		Shared.Marshaler.Write(__msg__, message);
  		Shared.Marshaler.Write(__msg__, itemDatas);
  		Shared.Marshaler.Write(__msg__, jewellerySlotDatas);
  
  		// A single host is wrapped in a one-element array, so this overload and the array overload
  		// share one send path.
  		return RmiSend(new Nettention.Proud.HostID[]{remote, }, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27619);
  
  	}
  	public bool Res_JewelleryExtractBox(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.JewelleryBoxMessage message, List<Shared.ItemData> itemDatas, List<Shared.JewellerySlotData> jewellerySlotDatas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		__rmiID__=(Nettention.Proud.RmiID)27619;
  		__msg__.Write(__rmiID__);
  		Shared.Marshaler.Write(__msg__, message);
  		Shared.Marshaler.Write(__msg__, itemDatas);
  		Shared.Marshaler.Write(__msg__, jewellerySlotDatas);
  
  		return RmiSend(remotes, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27619);
  
  	}
  	/// <summary>
  	/// Size-up result under ID 27620. It carries the new inventory size and a list of costs.
  	/// </summary>
  	public bool Res_JewelleryBoxSizeUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.JewelleryBoxMessage message, int invenSize, List<Shared.CostData> cost_datas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		__rmiID__=(Nettention.Proud.RmiID)27620;
  		__msg__.Write(__rmiID__);
  		Shared.Marshaler.Write(__msg__, message);
  		// The plain int goes through the library's own marshaler, while the Shared types use
  		// Shared.Marshaler.
  		Nettention.Proud.Marshaler.Write(__msg__, invenSize);
  		Shared.Marshaler.Write(__msg__, cost_datas);
  
  		return RmiSend(new Nettention.Proud.HostID[]{remote, }, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27620);
  
  	}
  	public bool Res_JewelleryBoxSizeUp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.JewelleryBoxMessage message, int invenSize, List<Shared.CostData> cost_datas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		__rmiID__=(Nettention.Proud.RmiID)27620;
  		__msg__.Write(__rmiID__);
  		Shared.Marshaler.Write(__msg__, message);
  		Nettention.Proud.Marshaler.Write(__msg__, invenSize);
  		Shared.Marshaler.Write(__msg__, cost_datas);
  
  		return RmiSend(remotes, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27620);
  
  	}
  	/// <summary>
  	/// Enchant confirmation under ID 27621. It writes an Error_Jewel result first, then the items
  	/// and the costs.
  	/// </summary>
  	public bool Res_Confirmed_Enchant_Jewel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Jewel errorResult, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		__rmiID__=(Nettention.Proud.RmiID)27621;
  		__msg__.Write(__rmiID__);
  		Shared.Marshaler.Write(__msg__, errorResult);
  		Shared.Marshaler.Write(__msg__, itemDatas);
  		Shared.Marshaler.Write(__msg__, costDatas);
  
  		return RmiSend(new Nettention.Proud.HostID[]{remote, }, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27621);
  
  	}
  	public bool Res_Confirmed_Enchant_Jewel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Jewel errorResult, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
  	{
  		Nettention.Proud.Message __msg__=new Nettention.Proud.Message();
  		__msg__.SimplePacketMode= base.core.IsSimplePacketMode();
  		Nettention.Proud.RmiID __rmiID__=Nettention.Proud.RmiID.RmiID_None;
  		__rmiID__=(Nettention.Proud.RmiID)27621;
  		__msg__.Write(__rmiID__);
  		Shared.Marshaler.Write(__msg__, errorResult);
  		Shared.Marshaler.Write(__msg__, itemDatas);
  		Shared.Marshaler.Write(__msg__, costDatas);
  
  		return RmiSend(remotes, rmiContext, __msg__, "", (Nettention.Proud.RmiID)27621);
  
  	}
  
  	/// <summary>
  	/// Returns the RMI ID list held in Common, not a list built from the IDs written in this file.
  	/// </summary>
  	public override Nettention.Proud.RmiID[] GetRmiIDList()
  	{
  			return Common.RmiIDList;
  	}
  }
  
}
