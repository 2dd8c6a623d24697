/*
 * Marks a registration by writing the assigned number to a file; CheckRegister only tests that the
 * file exists.
 */
using System;
using System.IO;

namespace albeVel.User
{
	/// <summary>
	/// 记录本机是否已经申请过号码。
	/// </summary>
	class RigisterOnce
	{
		public static bool CheckRegister()
		{
			return File.Exists(galveLixSetting.strRegisterPath);
		}

		public static void SetRegister(string strUser)
		{
			File.WriteAllText(galveLixSetting.strRegisterPath, strUser);
		}
	}
}
