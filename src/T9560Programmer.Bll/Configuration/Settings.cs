/*
 * Holds the user's application settings, which here is only the chosen language.
 */
namespace T9560Programmer.Bll.Configuration
{
    public class Settings
    {
        public string Language { get; set; }
    }
}
