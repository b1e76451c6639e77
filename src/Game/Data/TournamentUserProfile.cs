namespace Game.Data
{
    /// <summary>
    /// The loaded tournament user, whose model SaveProgress writes.
    /// </summary>
    public class TournamentUserProfile
    {
        private TournamentUserModel tournamentUserModel;

        public TournamentUserModel TournamentUserModel
        {
            get { return tournamentUserModel; }
            set { tournamentUserModel = value; }
        }
    }
}
