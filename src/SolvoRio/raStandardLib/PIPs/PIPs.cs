/*
 * Small serializable building blocks for shipment data: a code with its description, a quantity
 * with a unit, addresses, trading partners, vessel and ship-call details, cargo and dangerous
 * goods. They nest: Shipment holds SeaDetail, which holds SCNDetail, which holds VesselDetail.
 * Every reference field is created in its initializer, so one new builds the whole tree, and a
 * path such as BySea.SCNInfo.VesselInfo.VesselID.Code can be assigned straight away.
 */
using System;

namespace SolvoRio.raStandardLib.PIPs
{
	[Serializable]
	public class CodeDescription
	{
		public string Code="";
		public string Description="";
	}

	[Serializable]
	public class Measurement
	{
		/// <summary>
		/// Quantity is a double, so whole counts such as package numbers and fractional weights use
		/// the same type.
		/// </summary>
		public double Quantity=0;
		/// <summary>
		/// UOM is created together with the measurement, so UOM.Code can be set without building it
		/// first.
		/// </summary>
		public CodeDescription UOM=new CodeDescription();
	}

	[Serializable]
	public class Address
	{
		public string Address1="";
		public string Address2="";
		public string Address3="";
	}

	[Serializable]
	public class BusinessDetail
	{
		public string CompanyName="";
		public Address MaillingAddr=new Address();
		public string ROCNo="";
		public CodeDescription OrganizationType=new CodeDescription();
		public string AuthorisedCode="";
	}

	[Serializable]
	public class TradingPartner
	{
		public CodeDescription Trader=new CodeDescription();
		public BusinessDetail BusinessDtl=new BusinessDetail();
	}

	[Serializable]
	public class PortOperator
	{
		public CodeDescription Operator=new CodeDescription();
	}

	[Serializable]
	public class VesselDetail
	{
		public CodeDescription VesselID=new CodeDescription();
		public CodeDescription ShipFlag=new CodeDescription();
		public CodeDescription Nationality=new CodeDescription();
	}

	[Serializable]
	public class SCNDetail
	{
		public string SCNNo="";
		public string VoyageNo="";
		/// <summary>
		/// ETA and ATA default to the time of construction, not to an empty date.
		/// </summary>
		public DateTime ETA=System.DateTime.Now;
		public DateTime ATA=System.DateTime.Now;
		public VesselDetail VesselInfo=new VesselDetail();
	}

	[Serializable]
	public class SeaDetail
	{
		public string OceanBL="";
		public SCNDetail SCNInfo=new SCNDetail();
	}

	[Serializable]
	public class Shipment
	{
		public CodeDescription DestinationPort=new CodeDescription();
		public CodeDescription LoadingPort=new CodeDescription();
		public CodeDescription DischargePort=new CodeDescription();
		public CodeDescription TranshipmentPort=new CodeDescription();
		public PortOperator PortOprt=new PortOperator();
		public SeaDetail BySea=new SeaDetail();
		public CodeDescription CustomsStation=new CodeDescription();
		public CodeDescription Origin=new CodeDescription();
	}

	[Serializable]
	public class ContainerDetail
	{
		public string ContainerNo="";
	}

	[Serializable]
	public class DescriptionLines
	{
		public string DescLine1="";
		public string DescLine2="";
	}

	[Serializable]
	public class Cargo_Details
	{
		public string PaymentType="";
		public CodeDescription CargoClass=new CodeDescription();
		public CodeDescription CargoType=new CodeDescription();
		public DescriptionLines CargoDescription=new DescriptionLines();
		public Measurement Packing=new Measurement();
		public Measurement Weight=new Measurement();
		public Measurement Volume=new Measurement();
		public Measurement Matrics=new Measurement();
	}

	[Serializable]
	public class Dangerous_Goods
	{
		/// <summary>
		/// IsDG is kept apart from UNDG. frmDuplicateOBL sets it from whether the item has a
		/// MASTER_DGS row, and blanks the other fields when the item has none.
		/// </summary>
		public bool IsDG=false;
		public CodeDescription UNDG=new CodeDescription();
		public CodeDescription IMOClass=new CodeDescription();
		public CodeDescription LPKClass=new CodeDescription();
		public int FlashPoint=0;
	}
}
