using UnityEngine;
using System.Net.Sockets;
using System.Text;
using UnityEngine.UI;
using System;

public class calculator : MonoBehaviour
{
    /// <summary>
    /// -1 marks that no digit is pending.
    /// </summary>
    public int num = -1;
    public string command = "";
    string formula = "";
    public GameObject gameObject;
    const Int32 port = 5000;
    const String server = "127.0.0.1";
    Text output;
    

    void Start() {
        output = gameObject.GetComponent<Text>();
        output.text = formula;
    }

    void Update() {

        if (num != -1) { formula += num.ToString(); }
        if (command != "") {
            // For "12+\n34" the newlines are stripped, "12+34" is sent, and the reply replaces
            // formula; any exception, such as no listener, leaves formula unchanged.
            if (command == "=") {
                string st = "";
                foreach(char chr in formula) {
                    if (chr != '\n') { st += chr.ToString(); }
                }
                try { formula = Calc(st); } catch (Exception) { }
            } else if (command == "C") {
                formula = "";
            } else if (command == "D") {
                if (!string.IsNullOrEmpty(formula)) {
                    formula = formula.Substring(0, formula.Length - 1);
                }
            } else if (command == "CE") {
                // With "1+\n2*\n3" the part before the first newline is kept plus a newline,
                // giving "1+\n"; with no newline everything is cleared.
                bool nline = false;
                foreach(char chr in formula) { if (chr == '\n') {nline = true;} }
                if (nline){
                    string newformula = "";
                    foreach(char chr in formula) {
                        if (chr == '\n') { break; }
                        else { newformula += chr.ToString(); }
                        formula = newformula + '\n';
                    }
                } else { formula = ""; }
            } else { formula += command + "\n"; }
        }

        // Resetting both inputs every frame makes each click apply once.
        num = -1;
        command = "";
        output.text = formula;
    }

    /// <summary>
    /// Sends the UTF-8 formula and reads the reply in 256-byte chunks while more data is available.
    /// </summary>
    static string Calc(string formula) {
        TcpClient client = new TcpClient(server, port);
        StringBuilder result = new StringBuilder();
        NetworkStream stream = client.GetStream();
        byte[] data = System.Text.Encoding.UTF8.GetBytes(formula);
        stream.Write(data, 0, data.Length);
        data = new Byte[256];
        do {
            Int32 bytes = stream.Read(data, 0, data.Length);
            result.Append(System.Text.Encoding.UTF8.GetString(data, 0, bytes));
        } while (stream.DataAvailable);
        stream.Close();
        client.Close();

        return result.ToString();
    }
}
