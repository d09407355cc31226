using System;
using System.Collections.Generic;

/// <summary>
/// The program's own staff functions of the CM view.
/// </summary>
internal static unsafe partial class Module3
{
    // The notes the staff shows, oldest first, guarded by LockDownKeys like the keys held.
    internal static readonly List<int> shownNotes = new List<int>();
    // The keys Delete Last Note took off the staff while they are still held.
    static readonly bool[] deletedNotes = new bool[128];
    // The controller of the freeze pedal for each gHoldPedal: una corda, sostenuto, sustain.
    static readonly int[] holdPedalControllers = { 67, 66, 64 };
    // The letters (0 A .. 6 G) in the order the key signature's sharps come; the flats come in the
    // reverse order.
    static readonly int[] sharpOrder = { 5, 2, 6, 3, 0, 4, 1 };

    static bool IsDown(int note)
    {
        return Module1.localDownKeys[note] > 0 || Module1.remoteDownKeys[note] > 0;
    }

    /// <summary>
    /// Brings the shown notes up to the keys held (local and remote): a key pressed is added at
    /// the end; a key let up goes, unless Freeze Display with Pedal is on and its pedal is down.
    /// </summary>
    internal static void UpdateShownNotes()
    {
        bool frozen = Module12.gHold && Module1.pedalValues[holdPedalControllers[Module12.gHoldPedal]] >= 64;
        Module1.LockDownKeys();
        try
        {
            for (int note = 0; note < 128; note++)
            {
                bool down = IsDown(note);
                deletedNotes[note] &= down;
                if (down && !deletedNotes[note] && !shownNotes.Contains(note))
                {
                    shownNotes.Add(note);
                }
                else if (!down && !frozen)
                {
                    shownNotes.Remove(note);
                }
            }
        }
        finally
        {
            Module1.UnlockDownKeys();
        }
    }

    internal static int[] ShownNotes()
    {
        Module1.LockDownKeys();
        try
        {
            return shownNotes.ToArray();
        }
        finally
        {
            Module1.UnlockDownKeys();
        }
    }

    /// <summary>
    /// Takes the newest note off the staff; a key still held stays off until it is let up.
    /// </summary>
    internal static void deleteLastNote()
    {
        Module1.LockDownKeys();
        try
        {
            if (shownNotes.Count > 0)
            {
                int note = shownNotes[shownNotes.Count - 1];
                deletedNotes[note] = IsDown(note);
                shownNotes.RemoveAt(shownNotes.Count - 1);
            }
        }
        finally
        {
            Module1.UnlockDownKeys();
        }
    }

    /// <summary>
    /// The accidental a key signature (-7..7) gives a letter (0 A .. 6 G): +1 for the first
    /// keySignature letters of the sharps' order, -1 for the first -keySignature of the flats'.
    /// </summary>
    internal static int SignatureAccidental(int letter, int keySignature)
    {
        int index = Array.IndexOf(sharpOrder, letter);
        if (index < keySignature)
        {
            return 1;
        }
        return 6 - index < -keySignature ? -1 : 0;
    }

    static int LetterOf(int value, int acc)
    {
        for (int letter = 0; letter < 7; letter++)
        {
            if (Module1.noteNameToValue(letter, acc) == value)
            {
                return letter;
            }
        }
        return -1;
    }

    /// <summary>
    /// How a key is written: returns its letter counted from A0 (A0 0, C4 23, E4 25) and gives
    /// its accidental. gEnharmonicDisplay 1 writes the black keys as sharps, 2 as flats; 0 writes
    /// a key as the key signature has it, else as a natural, else sharp in sharp keys and flat in
    /// flat keys, and in C major/A minor as C♯, E♭, F♯, G♯ or B♭.
    /// </summary>
    internal static int SpellNote(int pitch, out int acc)
    {
        // Semitones above A, as noteNameToValue counts.
        int value = (pitch + 3) % 12;
        int key = Module12.gKeySignature;
        int letter = -1;
        acc = 0;
        for (int l = 0; l < 7 && letter < 0 && Module12.gEnharmonicDisplay == 0; l++)
        {
            if (Module1.noteNameToValue(l, SignatureAccidental(l, key)) == value)
            {
                letter = l;
                acc = SignatureAccidental(l, key);
            }
        }
        if (letter < 0)
        {
            letter = LetterOf(value, 0);
        }
        if (letter < 0)
        {
            acc = Module12.gEnharmonicDisplay == 2 || (Module12.gEnharmonicDisplay == 0 && (key < 0 || (key == 0 && (value == 6 || value == 1)))) ? -1 : 1;
            letter = LetterOf(value, acc);
        }
        return (pitch - acc + 99) / 12 * 7 - 70 + letter;
    }

    /// <summary>
    /// Where a written note (its letter from A0) sits: on the grand staff the notes from C4 up on
    /// the upper staff (1), the others on the lower (0); the position counts lines and spaces up
    /// from the staff's bottom line, so that findNoteName gives the letter back.
    /// </summary>
    internal static staffnote StaffNote(int name)
    {
        staffnote sn;
        sn.staff = Module12.gStaffType == 0 && name < 23 ? 0 : 1;
        sn.position = sn.staff == 0 ? name - 13 : Module1.OffsetStaffPosition(name - 25);
        return sn;
    }
}
