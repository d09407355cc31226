using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The MIDI file engine's stream 0 and observers, and the record and playback controller: what its
/// panel's buttons do (record, stop, play, open and save a file).
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Gives the zeroed file its stream 0: an empty name, at full volume and tempo.
    /// </summary>
    internal static MIDIFile* ConstructMIDIFile(MIDIFile* file)
    {
        EventStream* stream = (EventStream*)calloc(1u, (uint)sizeof(EventStream));
        TidyString((std.CharString*)stream, false, 0u);
        stream->volume = 100;
        stream->tempoPercent = 100;
        EventStream** list = Allocate(1u, (EventStream**)null);
        *list = stream;
        file->streams.first = list;
        file->streams.last = list + 1;
        file->streams.end = list + 1;
        return file;
    }

    internal static void DestroyMIDIFile(MIDIFile* file)
    {
        StopPlaying(file, 0, 0, false, false);
        EventStream* stream = GetStream(&file->streams, 0u);
        ClearEvents(stream);
        DeletingDestructor(stream, 1u);
        delete(file->streams.first);
        delete(file->observers.first);
        FreeTempoChanges(file);
        free(file);
    }

    /// <summary>
    /// Adds an observer to the file's observers, which get each event it plays.
    /// </summary>
    internal static void AddObserver(MIDIFile* file, MIDIFileObserver* observer)
    {
        std.ObserverVector* observers = &file->observers;
        uint size = Size(observers);
        MIDIFileObserver** grown = Allocate((std.ObserverAllocator*)null, size + 1u);
        MoveToUninitialized(observers, observers->first, observers->last, grown);
        grown[size] = observer;
        delete(observers->first);
        observers->first = grown;
        observers->last = grown + size + 1;
        observers->end = observers->last;
    }

    /// <summary>
    /// Writes stream 0 into buffer as a standard MIDI file of one track, its times in the ticks of
    /// the stream's info (hqy). Only channel and system-exclusive events go in.
    /// </summary>
    internal static void WriteMIDIFile(MIDIFile* file, std.ByteVector* buffer)
    {
        EventStream* stream = GetStream(&file->streams, 0u);
        EventStreamInfo info;
        InitStreamInfo(&info, stream, null);
        ClearByteVector(buffer);
        WriteHeaderChunk(file, buffer, 1, info.ticksPerBeat);
        WriteTrackChunkHeader(file, buffer, 0);
        int start = (int)(buffer->last - buffer->first);
        int lastTicks = 0;
        for (EventSpec* spec = stream->events; spec != null; spec = spec->next)
        {
            if (spec->statusByte > 0xF0)
            {
                continue;
            }
            int ticks = MilliSecToTicks(&info, spec->time);
            WriteVariableLength(buffer, ticks - lastTicks);
            lastTicks = ticks;
            if (spec->size == 3 && spec->statusByte != 0xF0)
            {
                WriteThreeBytes(file, buffer, spec->data);
                continue;
            }
            PushByte(buffer, spec->data);
            if (spec->statusByte == 0xF0)
            {
                WriteVariableLength(buffer, spec->size - 1);
            }
            for (int i = 1; i < spec->size; i++)
            {
                PushByte(buffer, spec->data + i);
            }
        }
        byte* endOfTrack = stackalloc byte[] { 0, 0xFF, 0x2F, 0 };
        for (int i = 0; i < 4; i++)
        {
            PushByte(buffer, endOfTrack + i);
        }
        // The track's length goes into its header, written before the track.
        int size = (int)(buffer->last - buffer->first) - start;
        for (int i = 0; i < 4; i++)
        {
            buffer->first[start - 4 + i] = (byte)(size >> (24 - 8 * i));
        }
    }

    /// <summary>
    /// Seven bits a byte, most significant first, the top bit set on all but the last.
    /// </summary>
    internal static void WriteVariableLength(std.ByteVector* buffer, int value)
    {
        int shift = 21;
        while (shift > 0 && (value >> shift) == 0)
        {
            shift -= 7;
        }
        for (; shift >= 0; shift -= 7)
        {
            byte b = (byte)((value >> shift) & 127 | (shift > 0 ? 128 : 0));
            PushByte(buffer, &b);
        }
    }

    /// <summary>
    /// The controller of the file and its player, with the panel that shows the position: a
    /// position slider 200 pixels wide and the combo box of stream names.
    /// </summary>
    internal static RecordPlaybackController* ConstructRecordPlaybackController(RecordPlaybackController* controller, MIDIFile* file, MIDIFilePlayer* player)
    {
        RecordPlaybackCenterPanel* panel = (RecordPlaybackCenterPanel*)calloc(1u, (uint)sizeof(RecordPlaybackCenterPanel));
        panel->positionSlider = (ctrlSlider*)calloc(1u, (uint)sizeof(ctrlSlider));
        panel->positionSlider->maxPixel = 199;
        panel->positionSlider->pixelRange = 199.0;
        panel->streamNames = (EventStreamNameComboBox*)CreateEventStreamNameComboBox();
        controller->midiFile = file;
        controller->player = player;
        controller->panel = panel;
        file->panel = panel;
        return controller;
    }

    internal static void DestroyRecordPlaybackController(RecordPlaybackController* controller)
    {
        controller->midiFile->panel = null;
        delete(controller->panel->streamNames);
        free(controller->panel->positionSlider);
        free(controller->panel);
    }

    /// <summary>
    /// Stops what goes on and records local input into stream 0 from now on.
    /// </summary>
    internal static void ControllerRecord(RecordPlaybackController* controller)
    {
        ControllerStop(controller);
        byte* file = (byte*)controller->midiFile;
        ClearEvents(GetStream(&controller->midiFile->streams, 0u));
        ClearByteVector(&controller->player->buffer);
        *(int*)(file + RecordStartTimeOffset) = 0;
        *(file + RecordingOffset) = 1;
    }

    /// <summary>
    /// Ends a recording, which becomes the player's MIDI file, or stops playing.
    /// </summary>
    internal static void ControllerStop(RecordPlaybackController* controller)
    {
        MIDIFile* file = controller->midiFile;
        if (IsRecording(file))
        {
            *((byte*)file + RecordingOffset) = 0;
            if (GetEventCount(GetStream(&file->streams, 0u)) > 0)
            {
                WriteMIDIFile(file, &controller->player->buffer);
            }
        }
        else if (IsPlaying(file))
        {
            PlayerStop(controller->player, false);
        }
    }

    /// <summary>
    /// Plays the player's MIDI file from the start.
    /// </summary>
    internal static void ControllerPlay(RecordPlaybackController* controller)
    {
        ControllerStop(controller);
        PlayerPlay(controller->player, null);
    }

    internal static void ControllerOpen(RecordPlaybackController* controller, string path)
    {
        ControllerStop(controller);
        IntPtr fileName = Marshal.StringToHGlobalAnsi(path);
        PlayerLoadFile(controller->player, (sbyte*)fileName);
        Marshal.FreeHGlobal(fileName);
    }

    internal static void ControllerSave(RecordPlaybackController* controller, string path)
    {
        std.ByteVector* buffer = &controller->player->buffer;
        byte[] bytes = new byte[buffer->last - buffer->first];
        Marshal.Copy((IntPtr)buffer->first, bytes, 0, bytes.Length);
        File.WriteAllBytes(path, bytes);
    }
}
