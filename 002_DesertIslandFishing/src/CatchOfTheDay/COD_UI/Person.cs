
/*
 * Holds a name paired with an integer score; the constructor sets both, and both stay publicly
 * writable.
 */
namespace DesertIslandFishing.CatchOfTheDay.COD_UI
{
    internal class Person
    {
        public string name;
        public int score;

        public Person(string name_, int score_)
        {
            name = name_;
            score = score_;
        }
        
    }
}
