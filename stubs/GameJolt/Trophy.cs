// Stands in for the GameJolt API for Unity's trophy object (GameJolt.API.Objects.Trophy).
namespace GameJolt.API.Objects
{
    public class Trophy
    {
        public int ID { get; internal set; }

        public string Title { get; internal set; }

        public bool Unlocked { get; internal set; }

        internal Trophy Copy()
        {
            return new Trophy { ID = ID, Title = Title, Unlocked = Unlocked };
        }
    }
}
