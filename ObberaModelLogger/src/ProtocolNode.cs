/*
 * Serializable data classes that nest a logger readout: a session holds named collections, each
 * collection holds protocols, and each protocol holds timestamped values with their unit.
 * Constructors start every list empty, so items can be added without null checks.
 */
using System;
using System.Collections.Generic;

namespace Obbera.Model
{
    /// <summary>
    /// this node is the smallest element of any protocol, contains the date and the value
    /// </summary>
    [Serializable]
    public class ProtocolNode
    {
        /// <summary>
        /// Stamps the node with the local time at construction, not the time of measurement; use
        /// the other constructor when the reading's time is known.
        /// </summary>
        public ProtocolNode(string u, double v)
        {
            unit = u;
            date = DateTime.Now;
            val = v;
        }

        public ProtocolNode(string u, double v, DateTime d)
        {
            unit = u;
            date = d;
            val = v;
        }

        public String unit;
        public DateTime date;
        public double val;
    }

    /// <summary>
    /// contains a list of measured values, and the amount of channels used for this protocol
    /// </summary>
    [Serializable]
    public class ProtocolCollectionNode
    {
        public ProtocolCollectionNode()
        {
            // channels starts at 0 and is not derived from MeasuringValues, so whoever fills the
            // protocol must set it.
            this.channels = 0;
            this.MeasuringValues = new List<ProtocolNode>();
        }

        public int channels;
        public List<ProtocolNode> MeasuringValues;
    }

    [Serializable]
    public class DescCollectionNode
    {
        public string Name;
        public List<ProtocolCollectionNode> Protocols;

        public DescCollectionNode(string name)
        {
            Name = name;
            Protocols = new List<ProtocolCollectionNode>();   
        }
    }

    [Serializable]
    public class LoggerSession
    {
        private DateTime dateTimeReadOut;



        public List<DescCollectionNode> DescCollection;

        public DateTime DateTimeReadOut
        {
            get { return dateTimeReadOut; }
            set { dateTimeReadOut = value; }
        }


        /// <summary>
        /// The list reference is stored as given, so later changes by the caller show in
        /// DescCollection, and null is kept as null.
        /// </summary>
        public LoggerSession(DateTime dateTime, List<DescCollectionNode> locations)
        {
            this.DateTimeReadOut = dateTime;
            this.DescCollection = locations;
                

        }
    }
}
