/*
 * View model of the analysis page that holds its measurements in a Guid-keyed dictionary. The
 * dictionary is created in the constructor and handed out by reference, so callers add and remove
 * entries directly.
 */
using System;
using System.Collections.Generic;
using SydaTia;

namespace Obbera.Page
{
    public class VMAnalyse : ViewModelBase
    {
        private Dictionary<Guid, VMMesurement> _mesurements;

        public VMAnalyse()
        {
            _mesurements = new Dictionary<Guid, VMMesurement>();
        }

        public Dictionary<Guid, VMMesurement> Mesurements { get { return _mesurements; } }
    }
}
