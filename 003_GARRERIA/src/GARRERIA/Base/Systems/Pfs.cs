/*
 * Wraps a generated web service client for report, costing, salary, tax and timesheet jobs. The
 * constructor points the client at the main object's PfsUrl, sets a long timeout and a credential
 * header, and probes the service once with Ready, caching the answer. Each public method passes
 * its byte arrays unchanged to the matching service operation and returns the service's byte array
 * as it is. None of them checks Ready first.
 */
using PFSService = GARRERIA.Base.PFSService;

namespace GARRERIA.Base.Systems
{
    public class Pfs
    {
        #region Field

        /// <summary>
        /// Each instance gets its own client, created and configured in the constructor.
        /// </summary>
        private PFSService.Service mService;
        private GARRERIAMain mGarreriaMain;
        /// <summary>
        /// This is written only by checkConnect during construction and is never refreshed
        /// afterwards.
        /// </summary>
        private bool connected;

        #endregion Field

        #region Constructor

        public Pfs(GARRERIAMain ftsmain)
        {
            mGarreriaMain = ftsmain;

            mService = new PFSService.Service();
            mService.Url = mGarreriaMain.PfsUrl;

            // 2 * 5 * 60 * 1000 gives 600,000 milliseconds, which is ten minutes per call.
            mService.Timeout = 2 * 5 * 60 * 1000;
            //Credentials
            PFSService.CredentialSoapHeader header = new PFSService.CredentialSoapHeader();
            header.UserName = "YOUR_PFS_USERNAME";
            header.PassWord = "YOUR_PFS_PASSWORD";
            mService.CredentialSoapHeaderValue = header;
            //Check connect
            checkConnect();
        }

        #endregion Constructor

        #region Private method

        /// <summary>
        /// A false reply and any exception thrown by Ready, such as an unreachable host, both leave
        /// the instance marked as not connected.
        /// </summary>
        private void checkConnect()
        {
            try
            {
                connected = mService.Ready();
            }
            catch
            {
                connected = false;
            }
        }

        #endregion Private method

        #region Method

        public byte[] GetReports(byte[] arrGarreriaMain, byte[] arrGarreriaReport)
        {
            // Service errors and timeouts propagate to the caller; unlike the constructor's probe,
            // nothing here is caught.
            return mService.GetReports(arrGarreriaMain, arrGarreriaReport);
        }

        public byte[] UpdateManagerBase(byte[] arrGarreriaMain, byte[] arrManagerBase)
        {
            return mService.UpdateManagerBase(arrGarreriaMain, arrManagerBase);
        }

        /// <param name="arrItemTypeId">1: Tồn đầu kỳ; 2: Nhập kho; 3: Tồn cuối kỳ; hoặc Empty là tính tất cả loại</param>
        public byte[] CalculateAverageCost(byte[] arrGarreriaMain, byte[] arrManagerBase, byte[] arrDataPeriod, byte[] arrItemTypeId)
        {
            // This four-array overload calls the service's CalculateAverageCost operation with the
            // item type.
            return mService.CalculateAverageCost(arrGarreriaMain, arrManagerBase, arrDataPeriod, arrItemTypeId);
        }

        public byte[] CalculateAverageCostByReceipt(byte[] arrGarreriaMain, byte[] arrManagerBase, byte[] arrDataPeriod)
        {
            return mService.CalculateAverageCostByReceipt(arrGarreriaMain, arrManagerBase, arrDataPeriod);
        }
        /// <summary>
        /// Tính giá vốn cho kho
        /// </summary>
        /// <param name="arrWarehouseId">Id Kho</param>        
        public byte[] CalculateAverageCost(byte[] arrGarreriaMain, byte[] arrManagerBase, byte[] arrDataPeriod, byte[] arrWarehouseId, byte[] arrItemTypeId)
        {
            // This shares its name with the four-array overload but goes to the per-warehouse
            // operation. A caller selects it just by passing the extra warehouse array.
            return mService.CalculateAverageCostByWarehouse(arrGarreriaMain, arrManagerBase, arrDataPeriod, arrWarehouseId, arrItemTypeId);
        }

        public byte[] CalculateSalary(byte[] arrGarreriaMain,byte[] arrsalary_type_id, byte[] arrlist_org, byte[] arrday_start, byte[] arrday_end)
        {
            return mService.CalculateSalary(arrGarreriaMain, arrsalary_type_id,arrlist_org,arrday_start, arrday_end);
        }

        public byte[] DistributeExpense(byte[] arrGarreriaMain, byte[] arrCAExpense, byte[] arrDataPeriod)
        {
            return mService.DistributeExpense(arrGarreriaMain, arrCAExpense, arrDataPeriod);
        }

        public byte[] CalculatePIT(byte[] arrGarreriaMain, byte[] arrlist_org, byte[] arrday_start, byte[] arrday_end, byte[] arrTypeData)
        {
            return mService.CalculatePIT(arrGarreriaMain, arrlist_org, arrday_start, arrday_end, arrTypeData);
        }
        /// <summary>
        /// The second date pair and the final flag travel alongside the main date range without
        /// being combined with it.
        /// </summary>
        public byte[] CreateSalary(byte[] arrGarreriaMain, byte[] arrlist_org, byte[] arrday_start, byte[] arrday_end, byte[] arrday_start_si, byte[] arrday_end_si, byte[] arrIs_cal_duty_byModule_Si)
        {
            return mService.CreateSalary(arrGarreriaMain, arrlist_org, arrday_start, arrday_end, arrday_start_si, arrday_end_si, arrIs_cal_duty_byModule_Si);
        }

        public byte[] CreateTimeSheet(byte[] arrGarreriaMain, byte[] arrday_start, byte[] arrday_end)
        {
            return mService.CreateTimeSheet(arrGarreriaMain,arrday_start, arrday_end);
        }

        public byte[] CalculateTimesheet(byte[] arrGarreriaMain, byte[] arrsalary_type_id, byte[] arrlist_org, byte[] arrday_start, byte[] arrday_end)
        {
            // Maps to the service operation spelled CalculateTimeSheet, with a capital S.
            return mService.CalculateTimeSheet(arrGarreriaMain,arrsalary_type_id, arrlist_org, arrday_start, arrday_end);
        }

        #endregion Method

        #region Property

        /// <summary>
        /// Reports only the constructor's single probe, so a service that goes down afterwards
        /// still reads as ready.
        /// </summary>
        public bool Ready
        {
            get { return connected; }
        }

        #endregion Property
    }
}
