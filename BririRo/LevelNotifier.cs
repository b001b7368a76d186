/*
 * Stores a previous and a current integer level as plain read-write properties.
 */
namespace BririRo
{
    class LevelNotifier
    {
        private int _PreviousLevel;
        private int _CurrentLevel;

        public int PreviousLevel
        {
            get { return _PreviousLevel; }
            // Setters store any int unchecked and raise no notification.
            set { _PreviousLevel = value; }
        }

        public int CurrentLevel
        {
            get { return _CurrentLevel; }
            set { _CurrentLevel = value; }
        }
    }
}
