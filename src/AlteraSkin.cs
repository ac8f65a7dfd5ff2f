using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop screen script. The selected skin is stored in PlayerPrefs under "skin", and each bought
/// skin gets its own key ("sk1".."sk14") set to "on".
/// </summary>
public class AlteraSkin : MonoBehaviour
{
    //Lista de skins
    public Material sk1, sk2, sk3, sk4, sk5, sk6, sk7, sk8, sk9, sk10, sk11, sk12, sk13, sk14;

    //objeto em que o material sera aplicado 
    public Renderer tk1, tk2, tk3, tk4;

    //textos de moedas e valor da skin selecionada 
    public Text valor, moedas;

    //pegando o script do gameservice para tocar os sinais do google play
    public GameService gp;

    /// <summary>
    /// Key of the skin currently shown in the shop. Start sets it to "sk1", so with no saved skin,
    /// comprar buys "sk1" until the player picks another one.
    /// </summary>
    string auxskin = "";

    // Use this for initialization
    void Start()
    {
        // Fills in the coin text first, so it is set even when no saved skin matches.
        atualizamoedas();
        auxskin = "sk1";
        //pegando as skins já compradas e disponiveis para equipar

        //skin1
        if (PlayerPrefs.GetString("skin") == "sk1")
        {
            // These ifs are not chained, but only one of them can match the saved string. An empty
            // or unknown value matches none, and the materials set in the scene stay as they are.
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

    //metodo para voltar a cena do menu
    public void voltar()
    {
        // Scene loads go through SceneController, the same as in GuiController and inicio.
        SceneController.getInstance().LoadScene("menu");
    }

    //metodo para atualizar a quantidades de moedas do player
    public void atualizamoedas()
    {
        // GetInt returns 0 when the key has never been saved, so a new player shows "0".
        moedas.text = "" + PlayerPrefs.GetInt("moedas");
    }

    //metodo para comprar a skin com as moedas 
    public void comprar()
    {
        // The price of 50 is fixed here and also in the labels in confereskin. The check does not
        // look at whether auxskin is already "on", so buying an owned skin charges 50 again.
        if (PlayerPrefs.GetInt("moedas") >= 50)
        {
            // Buying also equips the skin right away, because "skin" is the key that Start and
            // AtualizaSkin read.
            PlayerPrefs.SetString("skin", auxskin);
            PlayerPrefs.SetString(auxskin, "on");
            // Example: 120 coins become 70. The check above keeps the balance from going below
            // zero.
            PlayerPrefs.SetInt("moedas", PlayerPrefs.GetInt("moedas") - 50);
            // Refresh the label, because the balance shown would be stale otherwise.
            atualizamoedas();

            //desbloqueando a conquitsa de comprar uma skin 
            gp.compreumaskin();
            //contando para desbloquear a conquita de comprar 10 skins
            PlayerPrefs.SetInt("qtdskin", PlayerPrefs.GetInt("qtdskin") + 1);
            // The count goes up on every purchase, repeats included, so 10 purchases of one skin
            // also reach 10.
            print("" + PlayerPrefs.GetInt("qtdskin"));
            // The check is == and not >=, so the 10-skin report only fires on the purchase that
            // makes the count exactly 10.
            if (PlayerPrefs.GetInt("qtdskin") == 10)
            {
                gp.compre10skins();
            }
            // This is always true here, because the key was just set above.
            if (PlayerPrefs.GetString(auxskin) == "on")
            {

                // Any language value other than "es" or "pt", empty included, falls back to
                // English.
                if (PlayerPrefs.GetString("linguagem") == "es")
                {
                    valor.text = "Elegido";
                }
                else if (PlayerPrefs.GetString("linguagem") == "pt")
                {
                    valor.text = "Selecionado";
                }
                else
                {
                    valor.text = "Selected";
                }

            }

        }

    }

    //metodo para conferir se a skin ja foi comprado 
    public void confereskin()
    {
        // An owned skin gets equipped as soon as it is previewed. An unowned one only changes the
        // label and leaves "skin" as it was.
        if (PlayerPrefs.GetString(auxskin) == "on")
        {
            PlayerPrefs.SetString("skin", auxskin);
            if (PlayerPrefs.GetString("linguagem") == "es")
            {
                valor.text = "Elegido";
            }
            else if (PlayerPrefs.GetString("linguagem") == "pt")
            {
                valor.text = "Selecionado";
            }
            else
            {
                valor.text = "Selected";
            }
        }
        else
        {

            if (PlayerPrefs.GetString("linguagem") == "es")
            {
                valor.text = "Comprar por 50 Monedas";
            }
            else if (PlayerPrefs.GetString("linguagem") == "pt")
            {
                valor.text = "Comprar por 50 Moedas";
            }
            else
            {
                valor.text = "Buy for 50 Coins";
            }

        }
    }

    //metodo para skin 1,aplica a skin no objeto e atualiza o valor 
    public void skin1()
    {
        // The same material goes on all four renderers so every tank in the view matches.
        tk1.material = sk1;
        tk2.material = sk1;
        tk3.material = sk1;
        tk4.material = sk1;
        auxskin = "sk1";
        // Must run after auxskin is set, because confereskin reads it.
        confereskin();
    }

    //metodo para skin 2,aplica a skin no objeto e atualiza o valor 
    public void skin2()
    {
        tk1.material = sk2;
        tk2.material = sk2;
        tk3.material = sk2;
        tk4.material = sk2;
        auxskin = "sk2";
        confereskin();
    }

    //metodo para skin 3,aplica a skin no objeto e atualiza o valor 
    public void skin3()
    {
        tk1.material = sk3;
        tk2.material = sk3;
        tk3.material = sk3;
        tk4.material = sk3;
        auxskin = "sk3";
        confereskin();
    }

    //metodo para skin 4,aplica a skin no objeto e atualiza o valor 
    public void skin4()
    {
        tk1.material = sk4;
        tk2.material = sk4;
        tk3.material = sk4;
        tk4.material = sk4;
        auxskin = "sk4";
        confereskin();
    }

    //metodo para skin 5,aplica a skin no objeto e atualiza o valor 
    public void skin5()
    {
        tk1.material = sk5;
        tk2.material = sk5;
        tk3.material = sk5;
        tk4.material = sk5;
        auxskin = "sk5";
        confereskin();
    }

    //metodo para skin 6,aplica a skin no objeto e atualiza o valor 
    public void skin6()
    {
        tk1.material = sk6;
        tk2.material = sk6;
        tk3.material = sk6;
        tk4.material = sk6;
        auxskin = "sk6";
        confereskin();
    }

    //metodo para skin 7,aplica a skin no objeto e atualiza o valor 
    public void skin7()
    {
        tk1.material = sk7;
        tk2.material = sk7;
        tk3.material = sk7;
        tk4.material = sk7;
        auxskin = "sk7";
        confereskin();
    }

    //metodo para skin 8,aplica a skin no objeto e atualiza o valor 
    public void skin8()
    {
        tk1.material = sk8;
        tk2.material = sk8;
        tk3.material = sk8;
        tk4.material = sk8;
        auxskin = "sk8";
        confereskin();
    }

    //metodo para skin 9,aplica a skin no objeto e atualiza o valor 
    public void skin9()
    {
        tk1.material = sk9;
        tk2.material = sk9;
        tk3.material = sk9;
        tk4.material = sk9;
        auxskin = "sk9";
        confereskin();
    }

    //metodo para skin 10,aplica a skin no objeto e atualiza o valor 
    public void skin10()
    {
        tk1.material = sk10;
        tk2.material = sk10;
        tk3.material = sk10;
        tk4.material = sk10;
        auxskin = "sk10";
        confereskin();
    }

    //metodo para skin 11,aplica a skin no objeto e atualiza o valor 
    public void skin11()
    {
        tk1.material = sk11;
        tk2.material = sk11;
        tk3.material = sk11;
        tk4.material = sk11;
        auxskin = "sk11";
        confereskin();
    }

    //metodo para skin 12,aplica a skin no objeto e atualiza o valor 
    public void skin12()
    {
        tk1.material = sk12;
        tk2.material = sk12;
        tk3.material = sk12;
        tk4.material = sk12;
        auxskin = "sk12";
        confereskin();
    }

    //metodo para skin 13,aplica a skin no objeto e atualiza o valor 
    public void skin13()
    {
        tk1.material = sk13;
        tk2.material = sk13;
        tk3.material = sk13;
        tk4.material = sk13;
        auxskin = "sk13";
        confereskin();
    }

    //metodo para skin 14,aplica a skin no objeto e atualiza o valor 
    public void skin14()
    {
        tk1.material = sk14;
        tk2.material = sk14;
        tk3.material = sk14;
        tk4.material = sk14;
        auxskin = "sk14";
        confereskin();
    }

}
