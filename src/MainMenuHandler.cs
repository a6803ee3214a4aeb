using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MainMenuHandler : MonoBehaviour
{
    #region members
    public GameObject GenderSelection;
    public GameObject AvatarSelection;
    public GameObject MainMenu;
    public GameObject StoryPanel;
    public GameObject SettignsPanel;
    public GameObject musicOn;
    public GameObject musicOf;
    public GameObject soundOn;
    public GameObject soundOf;
    public GameObject ShopPanel;
    public GameObject[] Boys;
    public GameObject[] Girls;
    public Transform MyTransform;
    public Transform MateTransform;
    public Text Coins;
    public GameObject Next;
    public GameObject Back;
    public Text headerText;
    public static bool back;
    #endregion

    #region methods

    #region system
    // Use this for initialization
    void Start()
    {
        if (GameObject.FindGameObjectWithTag("UI") != null)
        {
            if (GameConstants.isFirstTime)
            {
                GameConstants.isFirstTime = false;
                AdConstants.currentState = AdConstants.States.OnBecomeActive;

            }
            else
            {
                AdConstants.currentState = AdConstants.States.OnMainMenu;
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
            }

        }

        if (PlayerPrefs.GetInt("music") == 0)
        {
            musicOf.SetActive(false);
            musicOn.SetActive(true);
        }
        else
        {
            musicOf.SetActive(true);
            musicOn.SetActive(false);
        }
        if (PlayerPrefs.GetInt("sound") ==0)
        {
            soundOf.SetActive(false);
            soundOn.SetActive(true);
        }
        else
        {
            soundOf.SetActive(true);
            soundOn.SetActive(false);
        }

        Coins.text =((int) PlayerPrefs.GetFloat("COINS_KEY")).ToString();
        if (PlayerPrefs.GetInt("Girl") == 1 || PlayerPrefs.GetInt("Boy") == 1)
        {
            Debug.Log(PlayerPrefs.GetInt("Girl") + " boy : " + PlayerPrefs.GetInt("Boy"));
            GenderSelection.SetActive(false);
            AvatarSelection.SetActive(true);
        }

        if(PlayerPrefs.GetInt("SelectedMate") > 0 && PlayerPrefs.GetInt("SelectedMate") <= 4)
        {
            for (int i = 0; i< Boys.Length; i ++)
            {
                Boys[i].SetActive(false);
                Girls[i].SetActive(false);
            }
            if (PlayerPrefs.GetInt("isMale") == 0)
            {
                Debug.Log(" start player: " + PlayerPrefs.GetInt("selectedPlayer") + "mate : " + PlayerPrefs.GetInt("SelectedMate"));
                Girls[PlayerPrefs.GetInt("selectedPlayer")-1].SetActive(true);
                Boys[PlayerPrefs.GetInt("SelectedMate")-1].SetActive(true);
                Girls[PlayerPrefs.GetInt("selectedPlayer") - 1].transform.position = MyTransform.position;
                Boys[PlayerPrefs.GetInt("SelectedMate")-1].transform.position = MateTransform.position;
            }
            else
            {
                Boys[PlayerPrefs.GetInt("selectedPlayer") - 1].SetActive(true);
                Girls[PlayerPrefs.GetInt("SelectedMate")-1].SetActive(true);
                Boys[PlayerPrefs.GetInt("selectedPlayer") - 1].transform.position = MyTransform.position;
                Girls[PlayerPrefs.GetInt("SelectedMate")-1].transform.position = MateTransform.position;

            }
            AvatarSelection.SetActive(false);
            MainMenu.SetActive(true);
        }
        if (back)
        {
            MainMenu.SetActive(false);
            StoryPanel.SetActive(true);
            back = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 1F;
        Debug.Log("coins : " + ControllerScript.getCoins());
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        if (MainMenu.activeSelf)
        {
            MyTransform.gameObject.SetActive(true);
            MateTransform.gameObject.SetActive(true);

        }
    }
    #endregion

    public void reset()
    {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(Application.loadedLevel);

    }
    public void soundControler()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            PlayerPrefs.SetInt("sound", 1);
            soundOf.SetActive(true);
            soundOn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("sound", 0);
            soundOf.SetActive(false);
            soundOn.SetActive(true);


        }


    }
    public void MusicController()
    {
        if (PlayerPrefs.GetInt("music") == 0)
        {
            PlayerPrefs.SetInt("music", 1);
            musicOf.SetActive(true);
            musicOn.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("music", 0);
            musicOf.SetActive(false);
            musicOn.SetActive(true);


        }


    }



    public void BtnController(string Parameter)
    {
        switch (Parameter)
        {
            case "boy":
                PlayerPrefs.SetInt("Boy", 1);
                PlayerPrefs.SetInt("Girl", 0);
                GenderSelection.SetActive(false);
                AvatarSelection.SetActive(true);
                headerText.text = "Select Your Avatar";
                break;
            case "girl":
                PlayerPrefs.SetInt("Girl", 1);
                PlayerPrefs.SetInt("Boy", 0);
                GenderSelection.SetActive(false);
                AvatarSelection.SetActive(true);
                headerText.text = "Select Your Avatar";
                break;
            case "back":
                AvatarSelection.SetActive(false);
                GenderSelection.SetActive(true);
                break;
            case "mainMenu":
                for (int i = 0; i < Boys.Length; i++)
                {
                    Boys[i].SetActive(false);
                    Girls[i].SetActive(false);
                }
                if (PlayerPrefs.GetInt("isMale") == 1)
                {
                    Debug.Log("player: " + PlayerPrefs.GetInt("selectedPlayer") + "mate : " + PlayerPrefs.GetInt("SelectedMate"));
                    if (PlayerPrefs.GetInt("selectedPlayer") <= 0) { PlayerPrefs.SetInt("selectedPlayer", 1); }
                    Boys[PlayerPrefs.GetInt("selectedPlayer") - 1].SetActive(true);
                    if (PlayerPrefs.GetInt("SelectedMate") <= 0) { PlayerPrefs.SetInt("SelectedMate", 1); }
                    Girls[PlayerPrefs.GetInt("SelectedMate") - 1].SetActive(true);
                    Boys[PlayerPrefs.GetInt("selectedPlayer") - 1].transform.position = MyTransform.position;
                    Girls[PlayerPrefs.GetInt("SelectedMate") - 1].transform.position = MateTransform.position;
                }
                else
                {
                    if (PlayerPrefs.GetInt("selectedPlayer") <= 0) { PlayerPrefs.SetInt("selectedPlayer", 1); }
                    Girls[PlayerPrefs.GetInt("selectedPlayer") - 1].SetActive(true);
                    Debug.Log(Girls[PlayerPrefs.GetInt("selectedPlayer") - 1].name);
                    if (PlayerPrefs.GetInt("SelectedMate") <= 0) { PlayerPrefs.SetInt("SelectedMate", 1); }
                    Boys[PlayerPrefs.GetInt("SelectedMate") - 1].SetActive(true);
                    Debug.Log(Boys[PlayerPrefs.GetInt("SelectedMate") - 1].name);
                    Boys[PlayerPrefs.GetInt("SelectedMate") - 1].transform.position = MateTransform.position;
                    Girls[PlayerPrefs.GetInt("selectedPlayer") - 1].transform.position = MyTransform.position;
                }
                AvatarSelection.SetActive(false);
                MainMenu.SetActive(true);
                break;
            case "story":
                MainMenu.SetActive(false);
                StoryPanel.SetActive(true);
                break;
			case "more":
				Application.OpenURL(AdConstants.developerAccountLink);
				break;
			case "rateus":
				#if UNITY_ANDROID				
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdConstants.packageName);
				#elif UNITY_IOS
				Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
				#endif
				break;
            case "settigns":
                SettignsPanel.SetActive(true);
                break;
			case "shear":
				Application.OpenURL("https://www.facebook.com/ExampleGameStudio");
				break;
            case "Settigns Back":
                SettignsPanel.SetActive(false);
                break;
            case "CharSelection":

                MainMenu.SetActive(false);
                SettignsPanel.SetActive(false);
                GenderSelection.SetActive(true);
                MyTransform.gameObject.SetActive(false);
                MateTransform.gameObject.SetActive(false);
                Next.SetActive(false);
                Back.SetActive(true);
                break;
            case "storyBack":
                MainMenu.SetActive(true);
                StoryPanel.SetActive(false);
                break;
            case "watchVideo":
                Application.OpenURL("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
                break;
            case "shop":
                ShopPanel.SetActive(true);
                break;
        }
    }
    #endregion
}
