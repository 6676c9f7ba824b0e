/*
 * Wires a UI button so each click writes its configured number into the calculator's num field,
 * which the calculator appends on its next frame.
 */
using UnityEngine;
using System.Net.Sockets;
using UnityEngine.UI;

public class buttonNum : MonoBehaviour {
    public GameObject gameObject;
    public int number;
    public Button yourButton;
    calculator calc;

    // Start is called before the first frame update
    void Start()
    {
        calc = gameObject.GetComponent<calculator>();
        yourButton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick() {
        calc.num = number;
     }
}
