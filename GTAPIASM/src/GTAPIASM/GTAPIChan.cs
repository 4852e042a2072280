namespace GTAPIASM
{
    using System;

    /// <summary>
    /// Managed state of one native channel, made by GTAPIEnv.StartServer for each channel and kept
    /// current by the base On_* handlers of GTAPIEnv.
    /// </summary>
    public class GTAPIChan
    {
      public GTAPIEnv m_pEnv;
      public int m_nIndex;
      public GTAPI_CHANNEL_STATE ch_status = GTAPI_CHANNEL_STATE.IDLE;
      public string caller_num = "";
      public string callee_num = "";
      public bool originate;
      public DateTime call_start_time = DateTime.Now;
      public DateTime call_end_time = DateTime.Now;
      public object[] UserObj = new object[20];
      public string[] UserStr = new string[20];

      public GTAPIChan(GTAPIEnv env, int index)
      {
        this.m_pEnv = env;
        this.m_nIndex = index;
      }
    }
}
