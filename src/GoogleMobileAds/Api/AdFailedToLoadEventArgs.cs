/*
 * Event data for a failed ad load, carrying a settable Message string.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs: System.EventArgs
    {

        public AdFailedToLoadEventArgs(){}
        
        public string Message {get; set; } 		
        
    }
}
