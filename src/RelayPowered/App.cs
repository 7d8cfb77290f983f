/*
 * Declares the WPF Application subclass for RelayPowered; its constructor only calls the base
 * constructor.
 */
using System.Windows;

namespace RelayPowered
{
    public class App : Application
    {
        public App() : base()
        {
        }
    }
}
