namespace GTAPIASM
{
    using System;

    /// <summary>
    /// One native event, copied by a cb_On_* callback into an event queue and raised later by
    /// GTAPIEnv.ProcessGTAPIEvent or the command server's and client's ProcessEvents.
    /// </summary>
    public class GTAPI_Event
    {
      public int EventID;
      public int ChanID;
      public string Param0;
      public string Param1;
      public string Param2;
      public string Param3;
      public string Param4;
      public string Param5;
      public string Param6;
      public string Param7;
      public string Param8;
      public string Param9;
      public string Param10;
      public IntPtr Ptr0;
      public IntPtr Ptr1;
    }
}
