// Stand-in for CoreAudioApi, a wrapper of Windows' Core Audio (the microphone), which does not exist
// here: called members only.
namespace CoreAudioApi
{
}
