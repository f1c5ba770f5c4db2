/*
 * Defines the three vote status codes and turns them into localized choices, first as a list and
 * then as a two-column DataTable for binding. Dm_Status_Vote builds on GetStatus, so both show the
 * same items in the same order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public static class Vote_Status
	{
		/// <summary>
		/// These are public static fields that any code can reassign. GetStatus reads them on each
		/// call, so a change would appear in later lists.
		/// </summary>
		public static string DRAFT = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(10989);

		public static string INPROGRESS = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(215214);

		public static string FINISH = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4704);

		/// <summary>
		/// Returns DRAFT, INPROGRESS and FINISH in that order. Each label is looked up with a key
		/// formed from a shared prefix and the status code, and each status also passes its own
		/// second text.
		/// </summary>
		public static List<ItemCombobox> GetStatus(GARRERIAMain garreriaMain)
		{
			return new List<ItemCombobox>
			{
				new ItemCombobox(DRAFT, garreriaMain.ResourceManager.GetLocalizedText(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189890), DRAFT), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189905))),
				new ItemCombobox(INPROGRESS, garreriaMain.ResourceManager.GetLocalizedText(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189890), INPROGRESS), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3834836))),
				new ItemCombobox(FINISH, garreriaMain.ResourceManager.GetLocalizedText(A.c7ae5afb85991c330910345eeb68b8c92.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4189890), FINISH), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(215153)))
			};
		}

		/// <summary>
		/// Builds a new table on each call, with no caching. Both columns are added without a type
		/// and so hold strings. There is one row per GetStatus item: the first column gets the
		/// item's Id and the second its Name.
		/// </summary>
		public static DataTable Dm_Status_Vote(GARRERIAMain ftsmain)
		{
			List<ItemCombobox> status = GetStatus(ftsmain);
			DataTable statusTable = new DataTable(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4180774));
			DataColumn idColumn = statusTable.Columns.Add(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4654));
			DataColumn dataColumn2 = statusTable.Columns.Add(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4659));
			using (List<ItemCombobox>.Enumerator enumerator = status.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ItemCombobox current = enumerator.Current;
					DataRow statusRow = statusTable.NewRow();
					statusRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4654)] = current.Id;
					statusRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4659)] = current.Name;
					statusTable.Rows.Add(statusRow);
				}
			}
			return statusTable;
		}
	}
}
