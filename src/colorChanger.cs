using UnityEngine;

public class colorChanger : MonoBehaviour
{
    public GameObject dummycar;
    private GameObject bodypart;
    private Color whateverColor;
    /// <summary>
    /// enemycars copies this value into its directionOfcars in Start.
    /// </summary>
    public int leftHand_Driving = -1;
    public static colorChanger mee;
    void Start()
    {
        mee = this;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.I))
        {
            dummycar.gameObject.GetComponent<Renderer>().material.color = Color.gray;

        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            dummycar.gameObject.GetComponent<Renderer>().material.color = Color.blue;

        }
        if (Input.GetKeyDown(KeyCode.P))
        {
            dummycar.gameObject.GetComponent<Renderer>().material.color = Color.yellow;
        }
    }
}
