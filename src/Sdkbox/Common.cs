/*
 * Two serializable structs: an error code with its description, and a leaderboard score with three
 * max-score flags.
 */
using System;

namespace Sdkbox
{
    [Serializable]
    public struct ErrorArgs
    {
        public int error_code;
        public string error_description;
    }

    [Serializable]
    public struct ScoreSubmitArgs
    {
        public string  leaderboard_name;
        public int  score;
        public bool maxScoreAllTime;
        public bool maxScoreWeek;
        public bool maxScoreToday;
    }
}
