/*
 * Estimates the current UTC time from the UTC and local clocks captured when the statics
 * initialize, plus the local time elapsed since then, so changing the device clock mid-run shifts
 * the result.
 */
using System;
using UnityEngine;

namespace BraroRa
{
    public class Time
    {
        public Time()
        {
        }

        public static DateTime cUTCTime_ = DateTime.UtcNow;
        public static DateTime cInitialTime_ = DateTime.Now;

        public static DateTime GetCurrentUTC()
        {            
            return cUTCTime_ + (DateTime.Now - cInitialTime_);
        }
        
        public static bool GetCurrentUTC(ref DateTime rUTC)
        {
            rUTC = cUTCTime_ + (DateTime.Now - cInitialTime_);
            return true;
        }
    }
}
