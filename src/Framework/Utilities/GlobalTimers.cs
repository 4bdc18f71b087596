/*
 * Keeps one lazily created shared instance that owns Windows Forms timers keyed by TimerType, and
 * lets callers attach or detach Tick handlers on them. The constructor creates only UI_TIMER, set
 * to 1000 ms and started, so handler calls for any other type do nothing and return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Brimeto.TELMELIX.Framework.Utilities
{
  public class GlobalTimers
  {
    private static volatile GlobalTimers instance = null;
    private static object syncRoot = new object();
    private Dictionary<TimerType, Timer> dicGlobalTimers = null;

    public static GlobalTimers Instance
    {
      get
      {


        if (instance == null)
        {
          lock (syncRoot)
          {
            // Rechecked inside the lock so two threads that both saw null create only one
            // instance.
            if (instance == null)
              instance = new GlobalTimers();

          }
        }
        return instance;
      }
    }

    private GlobalTimers()
    {
      dicGlobalTimers = new Dictionary<TimerType, Timer>();
      this.dicGlobalTimers[TimerType.UI_TIMER] = TimerManager.CreateTimer(TimerType.UI_TIMER);
      this.dicGlobalTimers[TimerType.UI_TIMER].Interval = 1000;
      this.dicGlobalTimers[TimerType.UI_TIMER].Enabled = true;
    }
    #region Public Methods
    private bool ValidateTimerType(TimerType eTimerType)
    {

      if (dicGlobalTimers.ContainsKey(eTimerType))
      {
        return true;
      }
      return false;
    }


    public bool AddTickHandler(TimerType eTimerType, EventHandler eventHandler)
    {
      bool bSuccess = false;
      if (ValidateTimerType(eTimerType))
      {
        this.dicGlobalTimers[eTimerType].Tick += eventHandler;
        bSuccess = true;
      }
      return bSuccess;
    }

    public bool RemoveTickHandler(TimerType eTimerType, EventHandler eventHandler)
    {
      bool bSuccess = false;
      if (ValidateTimerType(eTimerType))
      {
        // Returns true even if this handler was never attached, since only the timer type is
        // checked.
        this.dicGlobalTimers[eTimerType].Tick -= eventHandler;
        bSuccess = true;

      }
      return bSuccess;
    }
    #endregion
  }
}
