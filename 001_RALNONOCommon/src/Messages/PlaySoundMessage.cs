/*
 * Names a sound path to play. Stop returns a new message each time, with the path "STOP".
 */
namespace RALNONO.Common.Messages
{
    public class PlaySoundMessage
    {
        public static PlaySoundMessage Stop => new PlaySoundMessage { Path = "STOP" };

        public string Path { get; set; }
    }
}
