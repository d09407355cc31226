using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The program's own display functions of the CM view.
/// </summary>
internal static unsafe partial class Module4
{
    // The chords named, as semitones above the root, with their names and jazz symbols; the first
    // that fits the notes is taken.
    static readonly int[][] chordIntervals =
    {
        new[] { 0, 4, 7 }, new[] { 0, 3, 7 }, new[] { 0, 3, 6 }, new[] { 0, 4, 8 },
        new[] { 0, 4, 7, 10 }, new[] { 0, 4, 7, 11 }, new[] { 0, 3, 7, 10 }, new[] { 0, 3, 6, 10 }, new[] { 0, 3, 6, 9 },
        new[] { 0, 4, 7, 9 }, new[] { 0, 3, 7, 9 }
    };
    static readonly string[] chordNames =
    {
        " major", " minor", " diminished", " augmented",
        " dominant 7th", " major 7th", " minor 7th", " half-diminished 7th", " diminished 7th",
        " major 6th", " minor 6th"
    };
    static readonly string[] chordSymbols = { "", "m", "°", "+", "7", "maj7", "m7", "ø7", "°7", "6", "m6" };
    // The scales named, as semitones above their first note.
    static readonly int[][] scaleIntervals =
    {
        new[] { 0, 2, 4, 5, 7, 9, 11 }, new[] { 0, 2, 3, 5, 7, 8, 10 }, new[] { 0, 2, 3, 5, 7, 8, 11 }, new[] { 0, 2, 3, 5, 7, 9, 11 }
    };
    static readonly string[] scaleNames = { " major", " natural minor", " harmonic minor", " melodic minor" };
    // The semitones of the perfect or major interval of each number, unison to 7th.
    static readonly int[] intervalSizes = { 0, 2, 4, 5, 7, 9, 11 };

    /// <summary>
    /// Steps gEnharmonicDisplay through its three spellings (0 by key signature, 1 sharps, 2
    /// flats) by direction, going round.
    /// </summary>
    internal static void HandleEnharmonicChange(int direction)
    {
        Module12.gEnharmonicDisplay = (Module12.gEnharmonicDisplay + direction + 3) % 3;
    }

    internal static string AccidentalSign(int acc)
    {
        return acc > 0 ? "♯" : acc < 0 ? "♭" : "";
    }

    /// <summary>
    /// A key's name as it is written, e.g. "E♭".
    /// </summary>
    internal static string NoteName(int pitch)
    {
        int acc;
        int name = Module3.SpellNote(pitch, out acc);
        return "ABCDEFG"[(name + 70) % 7] + AccidentalSign(acc);
    }

    /// <summary>
    /// The analysis column's lines for the notes shown (in the order shown), by gProgramMode.
    /// </summary>
    internal static List<string> Analysis(int[] notes)
    {
        int[] sorted = notes.OrderBy(n => n).ToArray();
        List<string> lines = new List<string>();
        switch (Module12.gProgramMode)
        {
            case 0:
                // The highest first, as on the staff.
                lines.AddRange(sorted.Reverse().Select(NoteName));
                break;
            case 1:
                lines.AddRange(HandPosition(sorted));
                break;
            case 2:
                int[] scale = Module12.gSortChromatically ? sorted : notes;
                lines.Add(string.Join(" ", scale.Select(NoteName)));
                lines.Add(ScaleName(scale));
                break;
            case 3:
                for (int i = sorted.Length - 1; i > 0; i--)
                {
                    lines.Add(IntervalName(sorted[i - 1], sorted[i]));
                }
                break;
            case 4:
                lines.Add(ChordName(sorted, Module12.gJazzAnalysis, Module12.gPrejudiceTowardRoot));
                break;
        }
        lines.RemoveAll(string.IsNullOrEmpty);
        return lines;
    }

    /// <summary>
    /// The five-finger position of the notes (lowest first): named by the lowest note, with the
    /// finger on each note when the thumb (1) is on the lowest and each finger takes the next
    /// letter; nothing when the notes span more than five letters.
    /// </summary>
    internal static string[] HandPosition(int[] sorted)
    {
        int acc;
        if (sorted.Length == 0)
        {
            return new string[0];
        }
        int lowest = Module3.SpellNote(sorted[0], out acc);
        int[] fingers = sorted.Select(n => Module3.SpellNote(n, out acc) - lowest + 1).ToArray();
        if (fingers[fingers.Length - 1] > 5)
        {
            return new string[0];
        }
        return new[] { NoteName(sorted[0]) + " position", "Fingers " + string.Join(" ", fingers) };
    }

    /// <summary>
    /// The scale the notes make from the first: major, natural, harmonic or melodic minor when
    /// their pitch classes are just those of one; null otherwise.
    /// </summary>
    internal static string ScaleName(int[] scale)
    {
        if (scale.Length == 0)
        {
            return null;
        }
        int[] steps = scale.Select(n => (n - scale[0] + 120) % 12).Distinct().OrderBy(s => s).ToArray();
        for (int i = 0; i < scaleIntervals.Length; i++)
        {
            if (steps.SequenceEqual(scaleIntervals[i]))
            {
                return NoteName(scale[0]) + scaleNames[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The interval from low up to high as written: its number counts the letters; its quality
    /// compares the semitones with the perfect (unison, 4th, 5th, octave) or major interval of
    /// that number. Example: C4 up to E♭4 is a Minor 3rd.
    /// </summary>
    internal static string IntervalName(int low, int high)
    {
        int acc;
        int steps = Module3.SpellNote(high, out acc) - Module3.SpellNote(low, out acc);
        int simple = steps % 7;
        int index = high - low - 12 * (steps / 7) - intervalSizes[simple] + 2;
        string[] qualities = simple == 0 || simple == 3 || simple == 4
            ? new[] { null, "Diminished", "Perfect", "Augmented" }
            : new[] { "Diminished", "Minor", "Major", "Augmented" };
        if (index < 0 || index > 3 || qualities[index] == null)
        {
            return null;
        }
        int number = steps + 1;
        string suffix = number / 10 % 10 == 1 ? "th" : number % 10 == 1 ? "st" : number % 10 == 2 ? "nd" : number % 10 == 3 ? "rd" : "th";
        return qualities[index] + " " + (number == 1 ? "Unison" : number == 8 ? "Octave" : number + suffix);
    }

    /// <summary>
    /// The chord the notes (lowest first) make: the first chord of the list that some root fits,
    /// roots tried from C up; with bassAsRoot, the bass note is tried as the root first. The root
    /// is named as the lowest note of its pitch class is written. Null when none fits.
    /// </summary>
    internal static string ChordName(int[] sorted, bool jazz, bool bassAsRoot)
    {
        int set = 0;
        foreach (int note in sorted)
        {
            set |= 1 << (note % 12);
        }
        for (int pass = bassAsRoot ? 0 : 1; pass < 2 && sorted.Length > 0; pass++)
        {
            for (int chord = 0; chord < chordIntervals.Length; chord++)
            {
                for (int root = 0; root < 12; root++)
                {
                    if ((pass == 1 || root == sorted[0] % 12) && chordIntervals[chord].Aggregate(0, (s, i) => s | 1 << ((root + i) % 12)) == set)
                    {
                        return NoteName(sorted.First(n => n % 12 == root)) + (jazz ? chordSymbols[chord] : chordNames[chord]);
                    }
                }
            }
        }
        return null;
    }
}
