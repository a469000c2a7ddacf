/*
 * Declares the contract for a command element, which carries an ID and an element string.
 */
namespace talnoza.Data.Commands.Models.Command
{
    interface CommandElement
    {
        string ID { get; set; }
        string Element { get; set; }
    }
}
