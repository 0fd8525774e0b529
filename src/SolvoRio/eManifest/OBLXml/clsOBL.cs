/*
 * Serializable data classes describe an ocean bill of lading. OceanBL holds header strings,
 * trading parties, shipment details and lists of containers, items and vehicles. OBLItem,
 * OBLNilCargo, FOT, SOC and Others_Detail hold the details of their own sections. Every field is
 * public and starts as an empty string, zero or a newly built object, so a fresh instance has no
 * null members. The classes have no methods, so their fields are set and read directly.
 */
using System;
using System.Windows.Forms;
using SolvoRio.raStandardLib.PIPs;
using SolvoRio.eManifest.CommonXML;


namespace SolvoRio.eManifest.OBLXml
{
	
	/// <summary>
	/// Runtime serialization walks the whole object graph, so every field type reached from here
	/// must be serializable as well.
	/// </summary>
	[Serializable]
	public class OceanBL
	{
		#region "Variables"
		public string BranchID="";		
		public string HeaderCargoDesc="";
	
		public string SCNNo="";
		public string JobNo="";
		public string JobNo_Used="";		
		public JOB_INFO JobInfo=new SolvoRio.eManifest.CommonXML.JOB_INFO();
		public TradingPartner PSA=new TradingPartner();
		public TradingPartner SA=new TradingPartner();
		public TradingPartner LocalTradingPartner=new TradingPartner();
		public TradingPartner OverseaTradingPartner=new TradingPartner();
		public TradingPartner NotifyParty=new TradingPartner();
		public TradingPartner FreightForwarder=new TradingPartner();		
		public SolvoRio.raStandardLib.PIPs.Shipment ShipmentInfo=new Shipment();
		public Second_Carrier SecondCarrierInfo=new Second_Carrier();		

		public GenClassList<nsContainer> ContList=new GenClassList<nsContainer>();
		public GenClassList<OBLItem> OBLItemList=new GenClassList<OBLItem>();

		/// <summary>
		/// Item, Cont and CarInfo are single objects placed beside OBLItemList, ContList and
		/// VehicleList. Nothing here adds them to those lists, so each starts as a separate
		/// instance.
		/// </summary>
		public OBLItem Item=new OBLItem();
		public nsContainer Cont=new nsContainer();
		public RESPONSE Resp=new RESPONSE();
		public Vehicle CarInfo=new Vehicle();
	    public GenClassList<Vehicle> VehicleList=new GenClassList<Vehicle>();
		public OBLNilCargo NilCargo=new OBLNilCargo();
		public FOT fot=new FOT();
		public SOC soc=new SOC();
		public Others_Detail Other_Info=new Others_Detail();
		#endregion
	}

	[Serializable]
	public class OBLItem
	{
		#region "Variables"
		public int ItemNo=0;
		public string HarmonisedCode="";
		public string Marking="";
		public Cargo_Details Cargo=new Cargo_Details();
		public Dangerous_Goods DGS=new Dangerous_Goods();
		/// <summary>
		/// Each item carries its own container and vehicle lists, which are separate from the
		/// bill-level ContList and VehicleList.
		/// </summary>
		public GenClassList<nsContainer> ItemContList=new GenClassList<nsContainer>();
        public GenClassList<Vehicle> VehicleList = new GenClassList<Vehicle>();
		
		#endregion
	}
	
	[Serializable]
	public class OBLNilCargo
	{
		#region "Variables"
		public CodeDescription CargoClass=new CodeDescription();
		public Measurement Package=new Measurement();
		public Measurement Volume=new Measurement();
		public Measurement Weight=new Measurement();
		#endregion
	}

	[Serializable]
	public class FOT
	{
		#region "Variables"
		public CodeDescription PackageType=new CodeDescription();
		public Measurement Package=new Measurement();
		public Measurement Volume=new Measurement();
		public Measurement Weight=new Measurement();
		public string Remark="";
		public string Reason="";
		public string Type="";
		public string CargoClass="";
		public string CargoDesc="";
		/// <summary>
		/// FOT keeps its own container list, separate from OceanBL.ContList.
		/// </summary>
		public GenClassList<nsContainer> ContList=new GenClassList<nsContainer>();
		#endregion
	}


	[Serializable]
	public class SOC
	{
		public CodeDescription PackageType=new CodeDescription();
		public Measurement Package=new Measurement();
		public Measurement Volume=new Measurement();
		public Measurement Weight=new Measurement();
		public string ShipMark="";
		public string CargoClass="";
		public string CargoDesc="";
		public string OrgConsgnNot1="";
		public string OrgConsgnNot2="";
		public string K2SubmitYear="";
		public string K2RegNo="";
		public string K2CStn="";
		public string Reason="";
		/// <summary>
		/// SOC also keeps its own container list.
		/// </summary>
		public GenClassList<nsContainer> ContList=new GenClassList<nsContainer>();
	}
	
	[Serializable]
	public class Others_Detail
	{
        public string Freight_Payable = "";
        public string Freight_Charges = "";
         public string No_Original_BL="";
        public string Issue_Place="";
        /// <summary>
        /// The value is the local clock time when the object is built. An unset issue date
        /// therefore reads as that creation moment and not as DateTime.MinValue.
        /// </summary>
        public DateTime Issue_Date=System.DateTime.Now;
        public string Package_No_InWords="";
	}

	
}
