/*
 * Contract for a channel's name, display precision, value type and unit, all readable and
 * writable.
 */
using System;
using SydaTia;

namespace TeldaNor
{
    public interface IChannel
    {
        string Name { get; set; }
        int Precision { get; set; }
        Type Type { get; set; }
        Unit Unit { get; set; }
    }
}
