/*
 * Each touch-down flips the AudioSource and Light on this same object together: the first touch
 * enables both, the next disables both, with IsActive recording which state applies.
 */
using UnityEngine;

public class Loop : MonoBehaviour
{
    public bool IsActive;

    // Use this for initialization
    void Start()
    {
        IsActive = false;

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTouchDown()
    {
        if (IsActive == false)
        {
            GetComponent<AudioSource>().enabled = true;
            GetComponent<Light>().enabled = true;
            IsActive = true;
        }
        else
        {
            GetComponent<AudioSource>().enabled = false;
            GetComponent<Light>().enabled = false;
            IsActive = false;
        }
    }
}
