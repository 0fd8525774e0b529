/*
 * Serializable field holders for one job's header, a customs response, a second carrier, a
 * container and a vehicle. Every field gets a value in its initializer: an empty string, zero,
 * false, a new CodeDescription or Measurement, or the current time. A caller can therefore assign
 * nested members such as DeclType.Code on a fresh object without null checks.
 */
using System;
using System.Collections.Generic;
using SolvoRio.raStandardLib.PIPs;

namespace SolvoRio.eManifest.CommonXML
{
	[Serializable]
	public class JOB_INFO
	{
		public string JobNo="";
		public string AgentCode="";
		public string UserID="";
		public CodeDescription DeclType=new CodeDescription();
		/// <summary>
		/// Both job dates default to the moment the object is built, so a job written without
		/// setting them carries that time rather than an empty date.
		/// </summary>
		public DateTime Create_Date=System.DateTime.Now;
		public string Status="";
		public string Send_Status="";
		public string LastUpdate_By="";
		public DateTime LastUpdate_Date=System.DateTime.Now;
		public bool Cancellation=false;
		public bool IsComplete=false;
		public string MessageType="";
	}

	[Serializable]
	public class RESPONSE
	{
		public string SysID="";
		public string DocID="";
		public string ResType="";
		public int ResCounter=0;
		public string SendCode="";
		public DateTime ResDate=System.DateTime.Now;
		public DateTime CreateDate=System.DateTime.Now;
		public string Officer="";
		public string OffName="";
		public string Station="";
		public string StatusCode="";
		public string Remark="";
		public string SendSnrf="";
		public string RecvSnrf="";
		public string HBLNo="";
		public string RegNo="";
	}

	[Serializable]
	public class Second_Carrier
	{
		public bool fromSCN=false;
		public CodeDescription Nationality=new CodeDescription();
		public CodeDescription SCN=new CodeDescription();
		public CodeDescription ShipFlag=new CodeDescription();
		public CodeDescription UnloadingPort=new CodeDescription();
		public CodeDescription VesselID=new CodeDescription();
		public CodeDescription VoyageNo=new CodeDescription();
	}

	[Serializable]
	public class nsContainer : ContainerDetail
	{
		public int Size=0;
		public CodeDescription ContainerType=new CodeDescription();
		public Measurement TempStorage=new Measurement();
		public Measurement TempTrans=new Measurement();
		public string SealNo="";
		public CodeDescription ReferContact=new CodeDescription();
		public CodeDescription ContainerStatus=new CodeDescription();
		public CodeDescription SealParty=new CodeDescription();
		public string ContMovement="";
		public int ContBil=0;
	}

	[Serializable]
	public class Vehicle
	{
		public int RunningNo=0;
		public int NoOri=0;
		public string CarMake="";
		public string Model="";
		public string ChasisNo="";
		public string EngineNo="";
		public double CarCC=0;
		public string YearManufacture="";
		public string UseFlag="";
		public string Country="";
	}

	/// <summary>
	/// Adds no members to List&lt;T&gt;; it only gives a typed list the Serializable attribute
	/// under its own name.
	/// </summary>
	[Serializable]
	public class GenClassList<T> : List<T>
	{
	}
}
