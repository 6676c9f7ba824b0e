// Stand-in for the calculation server that calculator.Calc asks: works formulas out with DataTable.Compute.
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class CalcServer {
    static TcpListener listener;

    public static void Start() {
        listener = new TcpListener(IPAddress.Loopback, 5000);
        listener.Start();
        Task.Run(() => {
            while (true) {
                using (TcpClient client = listener.AcceptTcpClient()) {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 500;
                    string answer = "Error";
                    try {
                        byte[] data = new byte[4096];
                        string formula = Encoding.UTF8.GetString(data, 0, stream.Read(data, 0, data.Length));
                        answer = Convert.ToDecimal(new DataTable().Compute(formula, null)).ToString();
                    } catch {
                    }
                    stream.Write(Encoding.UTF8.GetBytes(answer));
                }
            }
        });
    }
}
