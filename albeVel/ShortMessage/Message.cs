/*
 * Sends one short message through the FaxService web service, built from "name,value" detail
 * strings and a text, and returns true only when the service reports success.
 */
using System;

namespace albeVel.ShortMessage
{
    class Message
    {

        /// <summary>
        /// content must not be null, because it is read before detail is checked. A null or empty
        /// detail returns false without calling the service.
        /// </summary>
        public bool SendMessage(string[] detail, string content)
        {
            bool flag = false;
            if (content.Contains(","))
                content = content.Replace(',', '，');

            if (detail == null || detail.Length == 0)
                return false;

            albeVel.FaxService.FaxService fs = new albeVel.FaxService.FaxService();

            albeVel.FaxService.OperateResult obj = new albeVel.FaxService.OperateResult();
            albeVel.FaxService.PropertyData[] smsgDetail = new albeVel.FaxService.PropertyData[detail.Length];

            for (int i = 0; i < detail.Length; i++)
            {
                // Each entry is split on commas: "a,b,c" gives dataName "a" and dataValue "b". An
                // entry with no comma throws outside the try.
                string[] temp = detail[i].Split(new char[] { ',' });
                smsgDetail[i] = new albeVel.FaxService.PropertyData();
                smsgDetail[i].dataName = temp[0];
                smsgDetail[i].dataValue = temp[1];

            }

            try
            {
                fs.Credentials = new System.Net.NetworkCredential(WSSetting.strWSUser, WSSetting.strWSPassword);

                obj = fs.cSmg(
                    WSSetting.strWSAgent,
                    WSSetting.strUser,
                    WSSetting.strPassword,
                    WSSetting.intCode,
                    smsgDetail,
                    content,
                    0);

                // Only resultCode 1 gives true; 2 or any other code leaves false.
                if (obj.resultCode == 2)
                    flag = false;
                else
                    if (obj.resultCode == 1)
                        flag = true;

            }
            catch 
            {
                flag = false; 
                return flag;
            }

            return flag;
        }
    }
}
