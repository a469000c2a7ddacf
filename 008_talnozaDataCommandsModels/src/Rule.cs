using System;

namespace talnoza.Data.Commands.Models
{
    /// <summary>
    /// Business rule model.
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// Boolean expression.
        /// </summary>
        public string expression { get; set; }
        /// <summary>
        /// Error identifier.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Error message.
        /// </summary>
        public string message { get; set; }
    }
}
