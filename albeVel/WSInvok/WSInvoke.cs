using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using albeVel.FaxService;

namespace albeVel.WSInvok
{
	/// <summary>
	/// Derives from Control only to get BeginInvoke; the handle must exist before BeginSearch, or
	/// the completion event is silently lost.
	/// </summary>
	public class WSInvoke : Control
	{
        // These record each search complete event handler method in the form's invocation list
        public event EventHandler SearchComplete;

       
        // Search thread
        private Thread searchThread;
        /// <summary>
        /// 15 requests the promotional message and 6 the account total; any other value does no
        /// call.
        /// </summary>
        protected int Index = 0;
        protected int actionCode = 0;
        public string strAdInfo = "";
        public string strAdUrl = "";
        
        private EventHandler onSearchComplete;

		public WSInvoke(int nIndex,int actionCode)
		{
            // Set up the search complete the event
            this.actionCode = actionCode;
            Index = nIndex;
            onSearchComplete = new EventHandler(OnSearchComplete);
        }
        protected void WSGetAd()
        {
            FaxService.FaxService WSFax = new FaxService.FaxService();
            OperateResult opResult = new OperateResult();
            WSFax.Credentials = new NetworkCredential(WSSetting.strWSUser,WSSetting.strWSPassword);
            try
            {
                // Result codes other than 1 or 2 leave both fields unchanged.
                opResult = WSFax.cInformation(WSSetting.strWSAgent, WSSetting.strUser, WSSetting.intCode, actionCode);
                if (opResult.resultCode == 1)
                {
                    strAdInfo = opResult.Info;
                    strAdUrl = opResult.Url;
                }
                //由于免费用户被分开，PC-和PO-，服务器端可能回传后面的数据为空，此时需要特殊处理
                if (opResult.resultCode == 2)
                {
                    strAdInfo = opResult.Info;
                    strAdUrl = "";
                }
                //since free user was divided into PC- and PO-, the data might be null , we need to process that
            }
            catch { strAdInfo = ""; strAdUrl = ""; }
        }
        protected void WSGetTotal()
        {
            FaxService.FaxService WSFax = new FaxService.FaxService();
            OperateResult opResult = new OperateResult();
            WSFax.Credentials = new NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);
            try
            {
                opResult = WSFax.cTotal(WSSetting.strWSAgent, WSSetting.strUser, WSSetting.intCode);
                if (opResult.resultCode == 1)
                {
                    string strTemp = opResult.Info;
                    string[] sArray;
                    char[] delimiterChars = { ',' };
                    // Only the part before the first comma is kept; text with no comma is kept
                    // whole.
                    sArray = strTemp.Split(delimiterChars);
                    WSSetting.strTotal = sArray[0];
                }
            }
            catch
            {
                // No total is shown rather than an old one.
                WSSetting.strTotal = "";
            }
        }
        // This is the thread procedure - it executes within the searchThread
        private void ThreadProcedure()
		{
			// The finally block signals completion even when the call fails or the thread is
			// aborted, so callers always get SearchComplete while the handle exists.
			try
			{
                // Get results from web service
                if (Index == 15)
                    WSGetAd();
                if (Index == 6)
                    WSGetTotal();
            }
			finally
			{
				// BeginInvoke marshals the completion handler onto the thread that created this
				// control's handle, so SearchComplete subscribers run on the interface thread and
				// can touch form controls directly.
				try
				{
					// Tell the user control that the search has completed
					BeginInvoke(onSearchComplete, new object[ ] {this, EventArgs.Empty} );
				}
				catch
				{
					// BeginInvoke can throw here when the control handle does not exist
				}
			}
        }
        
        public void BeginSearch()
		{
			// Start search thread
			searchThread = new Thread(new ThreadStart(ThreadProcedure));
			searchThread.Start();
		}

		public void StopSearch()
		{
			// Stop search thread
			if (searchThread == null) return;
			if (searchThread.IsAlive) 
			{
				// Abort raises ThreadAbortException inside ThreadProcedure, and Join waits until
				// its finally block has queued the completion event.
				searchThread.Abort();
				searchThread.Join();
			}
			searchThread = null;
        }

        private void OnSearchComplete(object sender, EventArgs e)
        {
            if (SearchComplete != null)
            {
                SearchComplete(sender, e);
            }
        }

    }

}
