/*
 * Drives the game's scenes under xUnit: each test loads a scene, acts on it by clicking named
 * buttons, landing hits from tagged objects or letting simulated seconds pass, then checks active
 * objects, shown texts, PlayerPrefs, the active scene name, Time.timeScale and achievements. The
 * inherited helpers find objects, texts and scripts by name or type, and Cenas advances time in
 * frames of Cenas.Quadro through Engine.Frame. PlayerPrefs are seeded before Carregar so the scene
 * reads them when it starts, and the level tests click ConectarGoogle before they act.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>One test a job of the game, through its scripts as the host joins them.</summary>
public class TrabalhosTests : Jogo
{
    [Fact]
    public void Inicio_CarregaOMenuNoPrimeiroQuadro()
    {
        // Zeroing timeScale first means the check for 1 proves that the first frame restored it,
        // not that a leftover value from another test did.
        Time.timeScale = 0;
        SceneManager.LoadScene("inicio");
        // The switch from inicio to menu must happen within this single frame.
        Engine.Frame(Cenas.Quadro);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Menu_TrocaOsPaineisESai()
    {
        Carregar("menu");
        bool saiu = false;
        Action sair = () => saiu = true;
        Cenas.Clicar("inicia");
        // Clicking inicia hides Menus and shows niveis, and controles then shows Info with both
        // other panels hidden. Voltar reverses only the Info panel.
        Assert.False(Objeto("Menus").activeSelf);
        Assert.True(Objeto("niveis").activeSelf);
        Cenas.Clicar("voltainicio");
        Cenas.Clicar("controles");
        Assert.False(Objeto("niveis").activeSelf);
        Assert.True(Objeto("Info").activeSelf);
        Assert.False(Objeto("Menus").activeSelf);
        Cenas.Clicar("voltar");
        Assert.True(Objeto("Menus").activeSelf);
        Assert.False(Objeto("Info").activeSelf);
        // The handler is attached only around the sair click, so setting saiu proves that this
        // click raised Application.quitting, and the handler does not outlive the test.
        Application.quitting += sair;
        Cenas.Clicar("sair");
        Application.quitting -= sair;
        Assert.True(saiu);
    }

    /// <summary>
    /// Each row gives a scene, a button, the argument for Clicar (null when the button takes none)
    /// and the scene expected afterwards. Scene names are used exactly as they stand.
    /// </summary>
    [Theory]
    [InlineData("menu", "n2", null, "game2")]
    [InlineData("menu", "multiplayer", null, "multplayer")]
    [InlineData("game", "GoToScene", "game4", "game4")]
    public void Botao_AbreACenaEDescongelaOTempo(string cena, string botao, string arg, string esperada)
    {
        Carregar(cena);
        Time.timeScale = 0;
        // Freezing time just before the click lets the timeScale check at the end show that the
        // button itself resumes time.
        Assert.True(Cenas.Clicar(botao, arg));
        Assert.Equal(esperada, SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Linguagem_TrocaOsTextosEOSom()
    {
        Carregar("menu");
        // The AudioSource is fetched once, so every ativasom toggle below is checked on the same
        // music source.
        AudioSource musica = Objeto("musica").GetComponent<AudioSource>();
        Cenas.Clicar("pt");
        Assert.Equal("Iniciar", Texto("iniciar"));
        Assert.Equal("pt", PlayerPrefs.GetString("linguagem"));
        // Ativasom is a toggle. Starting from playing, the first click stops the music, stores
        // "of" and shows the somof texture, and the second click restores "on" and somon.
        Cenas.Clicar("ativasom");
        Assert.False(musica.isPlaying);
        Assert.Equal("somof", Script<Linguagem>().somimg.texture.name);
        Assert.Equal("of", PlayerPrefs.GetString("som"));
        Cenas.Clicar("ativasom");
        Assert.True(musica.isPlaying);
        Assert.Equal("somon", Script<Linguagem>().somimg.texture.name);
        Assert.Equal("on", PlayerPrefs.GetString("som"));
        Cenas.Clicar("en");
        Assert.Equal("Start", Texto("iniciar"));
    }

    [Fact]
    public void MenuCenario_CameraGiraETanquesSeRenovam()
    {
        Carregar("menu");
        Vector3 alvo = Script<Cameramenu>().target.transform.position;
        Vector3 antes = Objeto("camera").transform.position;
        Vector3 destino = Script<InimigoMenu>().agent.destination;
        Cenas.Esperar(5);
        Vector3 depois = Objeto("camera").transform.position;
        Assert.NotEqual(antes, depois);
        // Equal distance to the target (to 2 decimals) and equal height (to 3) after five seconds
        // mean the camera circles the target at a fixed radius.
        Assert.Equal(Distancia(antes, alvo), Distancia(depois, alvo), 2);
        Assert.Equal(antes.y, depois.y, 3);
        Assert.NotEqual(destino, Script<InimigoMenu>().agent.destination);
        Assert.NotNull(Objeto("Tanks"));
        Cenas.Esperar(5);
        // After ten seconds in all, the original Tanks is gone and ControladorMenu.Tanks holds an
        // active ITanks(Clone).
        Assert.Null(Objeto("Tanks"));
        Assert.Equal(Objeto("ITanks(Clone)"), Script<ControladorMenu>().Tanks);
        Assert.True(Script<ControladorMenu>().Tanks.activeSelf);
        Cenas.Esperar(10);
        // After twenty seconds exactly one clone remains, so each renewal removes the previous
        // one.
        Assert.Single(Array.FindAll(Objetos(), o => o.name == "ITanks(Clone)"));
    }

    [Fact]
    public void Loja_MostraECompraASkin()
    {
        // 120 coins in PlayerPrefs before the shop loads. A 50 coin skin should leave 120 − 50 =
        // 70, both in the text and in PlayerPrefs.
        PlayerPrefs.SetInt("moedas", 120);
        PlayerPrefs.SetString("linguagem", "pt");
        Carregar("skins");
        Cenas.Clicar("ConectarGoogle");
        Assert.Equal("120", Texto("moedas"));
        Assert.Equal("50 Moedas", Texto("comprar"));
        AlteraSkin loja = Script<AlteraSkin>();
        Cenas.Clicar("skin3");
        // Choosing skin3 previews sk3 on all four tank renderers before any purchase.
        Assert.All(new[] { loja.tk1, loja.tk2, loja.tk3, loja.tk4 }, r => Assert.Same(loja.sk3, r.material));
        Assert.Equal("Comprar por 50 Moedas", Texto("valor"));
        Cenas.Clicar("comprar");
        Assert.Equal("70", Texto("moedas"));
        Assert.Equal(70, PlayerPrefs.GetInt("moedas"));
        Assert.Equal("sk3", PlayerPrefs.GetString("skin"));
        Assert.Equal("on", PlayerPrefs.GetString("sk3"));
        Assert.Equal("Selecionado", Texto("valor"));
        // One purchase grants COMPREUMASKIN but not COMPRE10SKINS.
        Assert.True(Conquista("COMPREUMASKIN"));
        Assert.False(Conquista("COMPRE10SKINS"));
    }

    [Fact]
    public void SkinNaFase_OsTanquesVestemASkinSalva()
    {
        // The saved skin must be set before loading, because AtualizaSkin dresses the four tanks
        // from it.
        PlayerPrefs.SetString("skin", "sk5");
        Carregar("game2");
        AtualizaSkin skin = Script<AtualizaSkin>();
        Assert.All(new[] { skin.tk1, skin.tk2, skin.tk3, skin.tk4 }, r => Assert.Same(skin.sk5, r.material));
    }

    [Fact]
    public void Fase1_CincoEliminacoesVencem()
    {
        PlayerPrefs.SetString("linguagem", "pt");
        Carregar("game");
        Cenas.Clicar("ConectarGoogle");
        for (int i = 1; i <= 5; i++)
        {
            // Five hits kill an enemy, as the Inimigo test shows, so this removes all five
            // enemies.
            Cenas.Atingir("inimigo" + i, "bala", 5);
        }
        // One more frame lets the progress text reach 5 before the win is checked.
        Engine.Frame(Cenas.Quadro);
        Assert.Equal("5", Texto("progresso"));
        Venceu(Script<ControladorLv1>().tfim, Script<ControladorLv1>().recompensa, "Parabéns", "FASE1");
    }

    [Fact]
    public void Fase2_BaseDestruidaVence()
    {
        Carregar("game2");
        Cenas.Clicar("ConectarGoogle");
        Cenas.Atingir("base", "bala");
        // One hit takes the bar from 1 to 0.98. At 0.02 per hit, this hit plus 49 more (50 in all)
        // bring it to 0, and only then does the end panel appear.
        Assert.Equal(0.98f, Script<Base>().barravida.size, 4);
        Assert.False(Objeto("fim").activeSelf);
        Cenas.Atingir("base", "bala", 49);
        Assert.Equal(0, Script<Base>().barravida.size, 4);
        Venceu(Script<Base>().tfim, Script<Base>().recompensa, "Parabéns", "FASE2");
    }

    [Fact]
    public void Fase3_CaminhaoQueChegaVence()
    {
        Carregar("game3");
        Cenas.Clicar("ConectarGoogle");
        Vector3 inicio = Objeto("caminhao").transform.position;
        Cenas.Esperar(1);
        // The truck must advance along +x on its own within one second.
        Assert.True(Objeto("caminhao").transform.position.x > inicio.x);
        // Touching the destino object ends the level, and the next frame shows the end panel.
        Cenas.Atingir("caminhao", "destino");
        Engine.Frame(Cenas.Quadro);
        Venceu(Script<Caminhao>().tfim, Script<Caminhao>().moedas, "Voce Conseguiu", "FASE3");
    }

    [Fact]
    public void Fase4_SessentaSegundosVencem()
    {
        Carregar("game4");
        Cenas.Clicar("ConectarGoogle");
        // At 59 seconds the base has not yet won. The extra 1.1 seconds passes the 60 second mark
        // with a tenth to spare.
        Cenas.Esperar(59);
        Assert.False(Objeto("fim").activeSelf);
        Cenas.Esperar(1.1f);
        Venceu(Script<Base2>().tfim, Script<Base2>().recompensa, "Parabens", "FASE4");
    }

    [Fact]
    public void Fase5_CaminhaoInimigoDestruidoVence()
    {
        Carregar("game5");
        Cenas.Clicar("ConectarGoogle");
        Vector3 inicio = Objeto("caminhao").transform.position;
        // The enemy truck keeps moving toward −x while taking 49 hits, and the end panel appears
        // only on the 50th.
        Cenas.Atingir("caminhao", "bala", 49);
        Assert.True(Objeto("caminhao").transform.position.x < inicio.x);
        Assert.False(Objeto("fim").activeSelf);
        Cenas.Atingir("caminhao", "bala");
        Venceu(Script<Caminhao2>().tfim, Script<Caminhao2>().moedas, "Voce Conseguiu", "FASE5");
    }

    [Fact]
    public void Inimigo_MiraAtiraPersegueEMorre()
    {
        Carregar("game");
        Cenas.Clicar("ConectarGoogle");
        Vector3 player = Objeto("player").transform.position;
        Cenas.Esperar(2.5f);
        // inimigo5 is out of range
        Assert.Equal(8, Array.FindAll(Objetos(), o => o.name == "Bala(Clone)").Length);
        // Every enemy except inimigo5 sets its NavMeshAgent destination to the player's position.
        Assert.All(Array.FindAll(Objetos(), o => o.GetComponent<Inimigo>() != null && o.name != "inimigo5"), o => Assert.Equal(player, o.GetComponent<NavMeshAgent>().destination));
        // Four hits leave inimigo1 alive. The fifth destroys it, spawns an explosion, sets
        // progress to 1 and grants PRIMEIRAKILL.
        Cenas.Atingir("inimigo1", "bala", 4);
        Assert.NotNull(Objeto("inimigo1"));
        Cenas.Atingir("inimigo1", "bala");
        Assert.Null(Objeto("inimigo1"));
        Assert.NotNull(Objeto("Explosao(Clone)"));
        Assert.Equal("1", Texto("progresso"));
        Assert.True(Conquista("PRIMEIRAKILL"));
    }

    [Fact]
    public void Bala_AndaParaAFrenteESomeDepoisDe10Segundos()
    {
        Carregar("game");
        Cenas.Esperar(1.1f);
        GameObject bala = Objeto("Bala(Clone)");
        Vector3 antes = bala.transform.position;
        Vector3 player = Objeto("player").transform.position;
        float d = Distancia(antes, player);
        Engine.Frame(Cenas.Quadro);
        // After one frame the bullet should have moved one unit along the unit vector (player −
        // antes) / d, so its per-frame step toward the player is one unit.
        Perto(new Vector3(antes.x + (player.x - antes.x) / d, antes.y + (player.y - antes.y) / d, antes.z + (player.z - antes.z) / d), bala.transform.position);
        // The bullet survives 9.8 more seconds but is gone 0.3 seconds later, which puts its
        // lifetime near ten seconds.
        Cenas.Esperar(9.8f);
        Assert.Contains(bala, Objetos());
        Cenas.Esperar(0.3f);
        Assert.DoesNotContain(bala, Objetos());
        GameObject outra = Objeto("Bala(Clone)");
        // A bullet touching the map is removed at once.
        Cenas.Atingir("Bala(Clone)", "map");
        Assert.DoesNotContain(outra, Objetos());
    }

    /// <summary>
    /// Expected texts must match exactly, including the space before the newline in the game5
    /// objective.
    /// </summary>
    [Theory]
    [InlineData("game", "Objetivo:\nEliminar todos")]
    [InlineData("game2", "Objetivo:\nDestruir la base enemiga")]
    [InlineData("game3", "Objetivo:\nEscolte el camión")]
    [InlineData("game4", "Objetivo:\nProteger la base durante 1 minuto")]
    [InlineData("game5", "Objetivo: \nDestruir el camión enemigo antes de llegar a la base")]
    public void TextosDaFase_NaLinguagemSalvaESomAlterna(string cena, string objetivo)
    {
        PlayerPrefs.SetString("linguagem", "es");
        Carregar(cena);
        Assert.Equal(objetivo, Texto("objetivo"));
        Assert.Equal("Nivel", Texto("nivel"));
        Cenas.Clicar("ativasom");
        Assert.False(Objeto("musica").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("of", PlayerPrefs.GetString("som"));
        // In the levels the sound icon is found through the object named somimg.
        Assert.Equal("somof", Objeto("somimg").GetComponent<UnityEngine.UI.RawImage>().texture.name);
        Cenas.Clicar("ativasom");
        Assert.True(Objeto("musica").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void GooglePlay_EntraEMostraAsConquistasSoConectado()
    {
        Carregar("menu");
        // an achievement from an earlier session, not to be shown before sign-in
        Social.Active.achievements["ACHIEVEMENT_ID_FASE1"] = 100;
        TextWriter console = Console.Out;
        StringWriter saida = new StringWriter();
        // Console output is captured to read what the sign-in and the achievement listing print.
        // The finally block restores it even if an assertion fails.
        Console.SetOut(saida);
        try
        {
            Cenas.Clicar("AbrirConquistas");
            Assert.Equal("", saida.ToString());
            Cenas.Clicar("ConectarGoogle");
            Assert.True(Social.localUser.authenticated);
            Assert.True(Conquista("LOGAR"));
            Cenas.Clicar("AbrirConquistas");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Conectou", saida.ToString());
        // After sign-in the listing prints LOGAR at 100.
        Assert.Contains("ACHIEVEMENT_ID_LOGAR 100", saida.ToString());
    }
}
