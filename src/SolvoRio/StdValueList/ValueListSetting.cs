/*
 * Each method builds a new ValueList that maps a code stored in a job, shipment or response column
 * to the word the listing grids show for it. Nothing is cached, so every call returns a separate
 * list that one grid column can own and change without affecting another column's list.
 */
using System;
using Infragistics.Win;

namespace SolvoRio.StdValueList
{
	/// <summary>
	/// Value lists that show the codes stored for a job as words in the listing grids.
	/// </summary>
	public class ValueListSetting
	{
		/// <summary>MASTER_JOB.MessageType.</summary>
		public static ValueList GetEManifestMsgTypeValueList()
		{
			ValueList vl = new ValueList();
			vl.ValueListItems.Add("NIL", "NIL Manifest");
			return vl;
		}

		/// <summary>MASTER_JOB.Send_Status and AmendStatus.</summary>
		public static ValueList GetJobSendStatusValueList()
		{
			ValueList vl = new ValueList();
			vl.ValueListItems.Add("P", "Pending");
			vl.ValueListItems.Add("S", "Sent");
			vl.ValueListItems.Add("E", "Error");
			return vl;
		}

		/// <summary>MASTER_JOB.IsComplete.</summary>
		public static ValueList GetEManifestIsCompleteValueList()
		{
			ValueList vl = new ValueList();
			// These keys are booleans rather than strings, so this list fits a column whose cells
			// hold true or false.
			vl.ValueListItems.Add(true, "Yes");
			vl.ValueListItems.Add(false, "No");
			return vl;
		}

		/// <summary>SHIPMENT.Decl_Type.</summary>
		public static ValueList GetEManifestDeclTypeValueList()
		{
			ValueList vl = new ValueList();
			vl.ValueListItems.Add("22", "Outward (K5)");
			vl.ValueListItems.Add("23", "Inward (K4)");
			vl.ValueListItems.Add("28", "Transshipment - Carrier A");
			// Keys are compared whole, so "28" and "28A" are two separate entries and neither one
			// matches the other.
			vl.ValueListItems.Add("28A", "Transshipment - Carrier B");
			return vl;
		}

		/// <summary>LATEST_RESPONSE.RES_TYPE, as the listing's status filter names them.</summary>
		public static ValueList GetDeclarationListingValueList()
		{
			ValueList vl = new ValueList();
			vl.ValueListItems.Add("01P", "New");
			vl.ValueListItems.Add("01S", "Sent");
			vl.ValueListItems.Add("01G", "Queue");
			// Two codes share the word "Error", so the grid shows both the same way while the
			// stored values stay distinct.
			vl.ValueListItems.Add("TTT", "Error");
			vl.ValueListItems.Add("963", "Error");
			return vl;
		}

		/// <summary>MASTER_JOB.AmendType.</summary>
		public static ValueList GetEManifestAmendTypeList()
		{
			ValueList vl = new ValueList();
			vl.ValueListItems.Add("A", "Amendment");
			vl.ValueListItems.Add("C", "Cancellation");
			return vl;
		}
	}
}
