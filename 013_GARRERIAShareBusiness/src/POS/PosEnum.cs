using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.POS
{
	/// <summary>
	/// Holds the sales order status flags and the helpers that turn them into localized dropdown
	/// items.
	/// </summary>
	public class PosEnum
	{
		/// <summary>
		/// Values are distinct powers of two so several statuses can be combined into one process
		/// mask and tested with a bitwise AND.
		/// </summary>
		public enum PosSoStatus
		{
			/// <summary>
			/// Not Save
			/// </summary>
			DRAFT = 1,
			/// <summary>
			/// Save
			/// </summary>
			APPROVED = 2,
			/// <summary>
			/// Theo cong no (Don hang la Chung tu)
			/// </summary>
			DEPOSIT = 4,
			/// <summary>
			/// Theo cong no (Don hang la phieu thu)
			/// </summary>
			PAYMENT = 8,
			/// <summary>
			/// Ban Le
			/// </summary>
			SALE = 16
		}

		public class PosSoStatusToBind
		{

			/// <summary>
			/// Returns every status in declaration order; each label is looked up under the key
			/// "POSSOSTATUS_" followed by the member name, for example "POSSOSTATUS_DRAFT".
			/// </summary>
			public static List<ItemCombobox> GetPosSoStatusList(GARRERIAMain ftsmain)
			{
				List<ItemCombobox> posSoStatusList = new List<ItemCombobox>
			   {
					new ItemCombobox(PosSoStatus.DRAFT.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.DRAFT)),  Convert.ToInt32(PosSoStatus.DRAFT)),
					new ItemCombobox(PosSoStatus.APPROVED.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.APPROVED)),Convert.ToInt32(PosSoStatus.APPROVED)),
					new ItemCombobox(PosSoStatus.DEPOSIT.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.DEPOSIT)),Convert.ToInt32(PosSoStatus.DEPOSIT)),
					new ItemCombobox(PosSoStatus.PAYMENT.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.PAYMENT)),Convert.ToInt32(PosSoStatus.PAYMENT)),
					new ItemCombobox(PosSoStatus.SALE.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.SALE)),Convert.ToInt32(PosSoStatus.SALE)),
				};

				return posSoStatusList;
			}
			/// <summary>
			/// Keeps only the statuses whose bit is set in process. For example, process 5 (1 | 4)
			/// yields DRAFT and DEPOSIT, and process 0 yields an empty list.
			/// </summary>
			public static List<ItemCombobox> GetPosSoStatusList(GARRERIAMain ftsmain, int process)
			{
				List<ItemCombobox> posSoStatusList = new List<ItemCombobox>();

				//Not Save
				if ((((int)PosSoStatus.DRAFT) & process) != 0) posSoStatusList.Add(new ItemCombobox(PosSoStatus.DRAFT.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.DRAFT.ToString())),Convert.ToInt32(PosSoStatus.DRAFT)));
				//Save
				if ((((int)PosSoStatus.APPROVED ) & process) != 0) posSoStatusList.Add(new ItemCombobox(PosSoStatus.APPROVED.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.APPROVED.ToString())),Convert.ToInt32(PosSoStatus.APPROVED)));
				//Theo cong no (Don hang la Chung tu)
				if ((((int)PosSoStatus.DEPOSIT)	& process) != 0) posSoStatusList.Add(new ItemCombobox(PosSoStatus.DEPOSIT.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.DEPOSIT.ToString())),Convert.ToInt32(PosSoStatus.DEPOSIT)));
				//Theo cong no (Don hang la phieu thu)
				if ((((int)PosSoStatus.PAYMENT) & process) != 0) posSoStatusList.Add(new ItemCombobox(PosSoStatus.PAYMENT.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.PAYMENT.ToString())),Convert.ToInt32(PosSoStatus.PAYMENT)));
				//Ban Le
				if ((((int)PosSoStatus.SALE) & process) != 0) posSoStatusList.Add(new ItemCombobox(PosSoStatus.SALE.ToString(),ftsmain.MsgManager.Localize("POSSOSTATUS_" + (PosSoStatus.SALE.ToString())),Convert.ToInt32(PosSoStatus.SALE)));


				return posSoStatusList;
			}
		}

		/// <summary>
		/// The transaction a payment belongs to (Pos_Payment, Pos_SoManager). Members take the
		/// default values 0 to 4, so they are not flags and must not be combined like PosSoStatus.
		/// </summary>
		public enum PosPaymentType
		{
			Sale,
			So,
			DEBIT,
			Refund,
			RECEIVE
		}
	}
}
