using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// In-game counterpart of AlteraSkin. It only applies the saved skin to the tanks and never writes
/// PlayerPrefs.
/// </summary>
public class AtualizaSkin : MonoBehaviour
{
    //Lista de skins
    public Material sk1, sk2, sk3, sk4, sk5, sk6, sk7, sk8, sk9, sk10, sk11, sk12, sk13, sk14;

    //objeto em que o material sera aplicado 
    public Renderer tk1, tk2, tk3, tk4;

    // Use this for initialization
    void Start()
    {
        //skin1
        if (PlayerPrefs.GetString("skin") == "sk1")
        {
            // If "skin" was never saved, no branch matches and the tanks keep the materials set in
            // the scene.
            skin1();
        }
        //skin2
        if (PlayerPrefs.GetString("skin") == "sk2")
        {
            skin2();
        }
        //skin3
        if (PlayerPrefs.GetString("skin") == "sk3")
        {
            skin3();
        }
        //skin4
        if (PlayerPrefs.GetString("skin") == "sk4")
        {
            skin4();
        }
        //skin5
        if (PlayerPrefs.GetString("skin") == "sk5")
        {
            skin5();
        }
        //skin6
        if (PlayerPrefs.GetString("skin") == "sk6")
        {
            skin6();
        }
        //skin7
        if (PlayerPrefs.GetString("skin") == "sk7")
        {
            skin7();
        }
        //skin8
        if (PlayerPrefs.GetString("skin") == "sk8")
        {
            skin8();
        }
        //skin9
        if (PlayerPrefs.GetString("skin") == "sk9")
        {
            skin9();
        }
        //skin10
        if (PlayerPrefs.GetString("skin") == "sk10")
        {
            skin10();
        }
        //skin11
        if (PlayerPrefs.GetString("skin") == "sk11")
        {
            skin11();
        }
        //skin12
        if (PlayerPrefs.GetString("skin") == "sk12")
        {
            skin12();
        }
        //skin13
        if (PlayerPrefs.GetString("skin") == "sk13")
        {
            skin13();
        }
        //skin14
        if (PlayerPrefs.GetString("skin") == "sk14")
        {
            skin14();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }


    //metodo para skin 1,aplica a skin no objeto e atualiza o valor 
    public void skin1()
    {
        // Unlike AlteraSkin.skin1, this does not touch auxskin or any label, despite the copied
        // comment above.
        tk1.material = sk1;
        tk2.material = sk1;
        tk3.material = sk1;
        tk4.material = sk1;
    }

    //metodo para skin 2,aplica a skin no objeto e atualiza o valor 
    public void skin2()
    {
        tk1.material = sk2;
        tk2.material = sk2;
        tk3.material = sk2;
        tk4.material = sk2;
    }

    //metodo para skin 3,aplica a skin no objeto e atualiza o valor 
    public void skin3()
    {
        tk1.material = sk3;
        tk2.material = sk3;
        tk3.material = sk3;
        tk4.material = sk3;
    }

    //metodo para skin 4,aplica a skin no objeto e atualiza o valor 
    public void skin4()
    {
        tk1.material = sk4;
        tk2.material = sk4;
        tk3.material = sk4;
        tk4.material = sk4;
    }

    //metodo para skin 5,aplica a skin no objeto e atualiza o valor 
    public void skin5()
    {
        tk1.material = sk5;
        tk2.material = sk5;
        tk3.material = sk5;
        tk4.material = sk5;
    }

    //metodo para skin 6,aplica a skin no objeto e atualiza o valor 
    public void skin6()
    {
        tk1.material = sk6;
        tk2.material = sk6;
        tk3.material = sk6;
        tk4.material = sk6;
    }

    //metodo para skin 7,aplica a skin no objeto e atualiza o valor 
    public void skin7()
    {
        tk1.material = sk7;
        tk2.material = sk7;
        tk3.material = sk7;
        tk4.material = sk7;
    }

    //metodo para skin 8,aplica a skin no objeto e atualiza o valor 
    public void skin8()
    {
        tk1.material = sk8;
        tk2.material = sk8;
        tk3.material = sk8;
        tk4.material = sk8;
    }

    //metodo para skin 9,aplica a skin no objeto e atualiza o valor 
    public void skin9()
    {
        tk1.material = sk9;
        tk2.material = sk9;
        tk3.material = sk9;
        tk4.material = sk9;
    }

    //metodo para skin 10,aplica a skin no objeto e atualiza o valor 
    public void skin10()
    {
        tk1.material = sk10;
        tk2.material = sk10;
        tk3.material = sk10;
        tk4.material = sk10;
    }

    //metodo para skin 11,aplica a skin no objeto e atualiza o valor 
    public void skin11()
    {
        tk1.material = sk11;
        tk2.material = sk11;
        tk3.material = sk11;
        tk4.material = sk11;
    }

    //metodo para skin 12,aplica a skin no objeto e atualiza o valor 
    public void skin12()
    {
        tk1.material = sk12;
        tk2.material = sk12;
        tk3.material = sk12;
        tk4.material = sk12;
    }

    //metodo para skin 13,aplica a skin no objeto e atualiza o valor 
    public void skin13()
    {
        tk1.material = sk13;
        tk2.material = sk13;
        tk3.material = sk13;
        tk4.material = sk13;
    }

    //metodo para skin 14,aplica a skin no objeto e atualiza o valor 
    public void skin14()
    {
        tk1.material = sk14;
        tk2.material = sk14;
        tk3.material = sk14;
        tk4.material = sk14;
    }
}
