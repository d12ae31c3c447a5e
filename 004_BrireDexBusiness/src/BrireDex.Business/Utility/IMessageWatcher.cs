using System;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Subscribers attach to NewMesasge, UnknownMessage and UserMessage by these exact names, so
    /// renaming an event breaks every handler registration. The delegate types fix each handler's
    /// signature.
    /// </summary>
    public interface IMessageWatcher
    {
        /// <summary>
        /// Vnitřní název hlídače.
        /// </summary>
        string InternalName { get; }

        /// <summary>
        /// Evt nastane při nalezení nové zprávy.
        /// </summary>
        event MessageWatcherEventArgs.NewMessagesDelegate NewMesasge;

        /// <summary>
        /// Evt nastane při nalezení zprávy, jejíž obsah nejde určit (nejde ani použít WtsKeyWordInFirstLine).
        /// </summary>
        event MessageWatcherEventArgs.UnknownMessageDelegate UnknownMessage;

        event UserMessageEventArgs.UserMessage UserMessage;

        void PostProcessMessages(object sender, MessageWatcherEventArgs args);

        void Process(DateTime dateElapsed);

        /// <summary>
        /// Provede zpracování originálních dat ze vstupního parametru inputData a takto zpracovaná data převede na zprávu.
        /// </summary>
        MessageWatcherEventArgs ProcessManualInput(object inputData);

        /// <summary>
        /// Provede zpracování originalních dat ze vstupního parametru inputData a takto zpracovaná data převede na zprávu.
        /// </summary>
        MessageWatcherEventArgs ProcessFileInString(string data);
    }
}
