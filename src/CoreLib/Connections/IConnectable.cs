/*
 * Defines the link to the control unit and its TCP implementation. ProtocolloA4 calls GetStream
 * for each request, which connects on demand, and calls Disconnect after a failed exchange.
 * Connection failures and disconnections are reported through the single callback set with
 * SetEvent.
 */
using System.IO;
using System.Net.Sockets;

namespace CoreLib.Connections
{
    /// <summary>
    /// Collegamento con la centrale
    /// </summary>
    public interface IConnectable
    {
        /// <summary>
        /// Of these events, ConnessioneTcp raises only CONNECT_ERROR and DISCONNECTED.
        /// </summary>
        enum TipoEvento { DIALING, NUMERO_COMPLETO, EST_OCCUPATA, EST_NON_DIS, RECOMPOSE_NUMBER, WAIT_CALLBACK, CONNECT_ERROR, DISCONNECTED }

        delegate void OnProgress(TipoEvento t);

        /// <summary>
        /// Attesa massima di una risposta in millisecondi
        /// </summary>
        int ReceiveTimeout { get; set; }

        bool IsConnected { get; }

        void SetEvent(OnProgress onProgress);

        void Disconnect();

        /// <summary>
        /// Il flusso del collegamento, aperto se serve; null (con l'evento CONNECT_ERROR) se non si può aprire
        /// </summary>
        Stream GetStream();
    }

    /// <summary>
    /// Collegamento TCP con la centrale
    /// </summary>
    public class ConnessioneTcp : IConnectable
    {
        string indirizzo;
        int porta;
        TcpClient client;
        IConnectable.OnProgress onProgress;

        public ConnessioneTcp(string indirizzo, int porta)
        {
            this.indirizzo = indirizzo;
            this.porta = porta;
            // Default of 5000 ms; ProtocolloA4 passes it to the stream's ReadTimeout on requests.
            ReceiveTimeout = 5000;
        }

        public int ReceiveTimeout { get; set; }

        public bool IsConnected
        {
            // TcpClient.Connected reflects the last socket operation, so a link dropped by the
            // peer can still read true until a read or write fails.
            get { return client != null && client.Connected; }
        }

        public void SetEvent(IConnectable.OnProgress onProgress)
        {
            this.onProgress = onProgress;
        }

        public Stream GetStream()
        {
            if (IsConnected) return client.GetStream();
            try
            {
                // A new TcpClient is made on each attempt. Only SocketException is turned into
                // CONNECT_ERROR and null.
                client = new TcpClient();
                client.Connect(indirizzo, porta);
                return client.GetStream();
            }
            catch (SocketException)
            {
                client = null;
                Evento(IConnectable.TipoEvento.CONNECT_ERROR);
                return null;
            }
        }

        public void Disconnect()
        {
            // With no client no DISCONNECTED event is raised, so repeated calls notify once.
            if (client == null) return;
            client.Close();
            client = null;
            Evento(IConnectable.TipoEvento.DISCONNECTED);
        }

        void Evento(IConnectable.TipoEvento t)
        {
            if (onProgress != null) onProgress(t);
        }
    }
}
