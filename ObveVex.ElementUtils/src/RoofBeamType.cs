using System;

namespace ObveVex.ElementUtils
{
    /// <summary>
    /// Each kind has its own bit, so values can be OR-combined; Undefined is zero and matches no
    /// single kind.
    /// </summary>
    [Flags]
    public enum RoofBeamType
    {
        Undefined = 0b_0000_0000,
        Rafter = 0b_0000_0001,          //Wiązar krokwiowy
        Hip = 0b_0000_0010,             //Naroże kalenicowe
        Valley = 0b_0000_0100,          //Naroże dolinowe
        Ridge = 0b_0000_1000,           //Kalenica
        Trimer = 0b_0001_0000,          //Trymer
        Girder = 0b_0010_0000,          //Podciąg
        Sleeper = 0b_0100_0000,         //Murłata
    }
}
