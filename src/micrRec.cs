using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class micrRec : MonoBehaviour {

    public GameObject player;
    public bool rec;
    public Material colo;
    public Material colo2;
    


    private bool micConnected;

    private int minFreq;

    private int maxFreq;


    public AudioSource goAudioSource;

    void Start() {
       

        
        if (Microphone.devices.Length <= 0)

        {

            Debug.LogWarning("Microphone not connected!");

        }

        else 

        {

            Debug.Log("Mic conet");
            
            micConnected = true;

          
            Microphone.GetDeviceCaps(null, out minFreq, out maxFreq);

            // Both values being zero means the device accepts any rate, so 44100 Hz is used.
            if (minFreq == 0 && maxFreq == 0)

            {
                maxFreq = 44100;

                Debug.Log("Set freq");

            }


            // This is only assigned here when a microphone exists.
            goAudioSource = GetComponent<AudioSource>();

        }

        
    }


  


    void Update() {

        if (Input.GetKeyDown(KeyCode.I)) {
            rec = true;
            player.GetComponent<MeshRenderer>().material = colo2;

        }
        if (Input.GetKeyUp(KeyCode.I)) {
            rec = false;
            player.GetComponent<MeshRenderer>().material = colo;
        }

    }

    void OnTouchDown() {

        if (rec == false)
        {
            player.GetComponent<MeshRenderer>().material = colo2;
            rec = true;
        }
        else {
            rec = false;
            player.GetComponent<MeshRenderer>().material = colo;
        }
        

        if (micConnected)

        {

            if (!Microphone.IsRecording(null))

            {
                Debug.Log("Mic Conected!");

                if (rec) 
                {
                    Debug.Log("Start Rec");

                    // Records from the default device into a looping 20-second clip at maxFreq, so
                    // after 20 s it wraps around and overwrites the start.
                    goAudioSource.clip = Microphone.Start(null, true, 20, maxFreq);
                    

                    
                }


            }

            else

            {   
                 // For example, the first touch sets rec to true and starts recording; the second
                 // sets it to false and, because recording is on, ends it.
                 if(rec == false)
                {
                    Debug.Log("Rec Over");   
                    Microphone.End(null);

                }
                



            }

        }
        else

        {
            Debug.Log("Microphone not connected!");
        }


    }
}
