using System;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>The rules, branches and error paths the jobs rest on.</summary>
public class RegrasTests : Jogo
{
    [Fact]
    public void Loja_CompraSemMoedasSuficientesNaoMudaNada()
    {
        // 40 coins is under the 50 shown in "valor". The purchase must leave the coin text, the
        // saved coins, the chosen skin, the sk2 flag and qtdskin as they were.
        PlayerPrefs.SetInt("moedas", 40);
        Carregar("skins");
        Cenas.Clicar("skin2");
        Cenas.Clicar("comprar");
        Assert.Equal("40", Texto("moedas"));
        Assert.Equal(40, PlayerPrefs.GetInt("moedas"));
        Assert.Equal("", PlayerPrefs.GetString("skin"));
        Assert.Equal("", PlayerPrefs.GetString("sk2"));
        Assert.Equal(0, PlayerPrefs.GetInt("qtdskin"));
        Assert.Equal("Buy for 50 Coins", Texto("valor"));
    }

    [Fact]
    public void Loja_ConquistaDasDezSkinsSoNaDecimaCompra()
    {
        // 100 coins pay for exactly two purchases of 50, so the coins end at 0. With qtdskin at 8,
        // the achievement is expected only after the second purchase, not the first.
        PlayerPrefs.SetInt("moedas", 100);
        PlayerPrefs.SetInt("qtdskin", 8);
        Carregar("skins");
        Cenas.Clicar("ConectarGoogle");
        Cenas.Clicar("comprar");
        Assert.Equal("on", PlayerPrefs.GetString("sk1"));
        Assert.False(Conquista("COMPRE10SKINS"));
        Cenas.Clicar("comprar");
        Assert.True(Conquista("COMPRE10SKINS"));
        Assert.Equal(0, PlayerPrefs.GetInt("moedas"));
    }

    [Fact]
    public void Loja_SkinSalvaApareceESkinCompradaEquipaNaPrevia()
    {
        // The saved sk4 must show on the tk1 preview at load. Clicking skin2, owned because sk2 is
        // "on", selects it. Clicking skin5, not owned, only previews it on tk4 and keeps sk2
        // saved.
        PlayerPrefs.SetString("skin", "sk4");
        PlayerPrefs.SetString("sk2", "on");
        Carregar("skins");
        AlteraSkin loja = Script<AlteraSkin>();
        // Cenas.Script gives each empty Material field its own new object, so Assert.Same passes
        // only for the very field assigned.
        Assert.Same(loja.sk4, loja.tk1.material);
        Cenas.Clicar("skin2");
        Assert.Equal("sk2", PlayerPrefs.GetString("skin"));
        Assert.Equal("Selected", Texto("valor"));
        Cenas.Clicar("skin5");
        Assert.Equal("sk2", PlayerPrefs.GetString("skin"));
        Assert.Same(loja.sk5, loja.tk4.material);
    }

    [Fact]
    public void Linguagem_DesconhecidaDaIngles()
    {
        // "fr" is not one of the languages the game handles in these tests, so each scene's text
        // is expected in English.
        PlayerPrefs.SetString("linguagem", "fr");
        Carregar("menu");
        Assert.Equal("Start", Texto("iniciar"));
        Carregar("skins");
        Assert.Equal("50 Coins", Texto("comprar"));
        Carregar("game");
        Assert.Equal("Eliminations", Texto("eliminacoes"));
    }

    [Fact]
    public void Som_DesligadoSalvoParaAMusicaAoIniciar()
    {
        // Cenas.Montar starts the music object playing on every scene except inicio, so isPlaying
        // being false means the saved "of" stopped it. Objects made by Cenas.Script carry their
        // field's name, so the texture name shows which field was assigned.
        PlayerPrefs.SetString("som", "of");
        PlayerPrefs.SetString("linguagem", "es");
        Carregar("menu");
        Assert.False(Objeto("musica").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("somof", Script<Linguagem>().somimg.texture.name);
        Assert.Equal("Comienzo", Texto("iniciar"));
        Carregar("skins");
        Assert.False(Objeto("musica").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("Regreso", Texto("voltar"));
        Cenas.Clicar("GoToScene", "menu");
        Cenas.Clicar("ativasom");
        Assert.True(Objeto("musica").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void Inimigo3_MiraNoCaminhaoSoComOCaminhaoADez()
    {
        // inimigo3 is built at (30, 0, 8) and the truck at the origin. The player 8 units away is
        // chased. The truck at about 12.04 units, (−9, 0, −8) or (9, 0, 8), is the target. At
        // about 5.66 units, (−4, 0, −4), the tank's own position is the target.
        Carregar("game3");
        GameObject tanque = Objeto("inimigo3");
        GameObject player = Objeto("player");
        GameObject caminhao = Objeto("caminhao");
        NavMeshAgent agent = tanque.GetComponent<NavMeshAgent>();
        player.transform.position = tanque.transform.position + new Vector3(-8, 0, 0);
        Engine.Frame(Cenas.Quadro);
        Assert.Equal(player.transform.position, agent.destination);
        // Moving the player to the origin puts it about 31 units away, so from here only the
        // truck's position decides the target.
        player.transform.position = new Vector3(0, 0, 0);
        caminhao.transform.position = tanque.transform.position + new Vector3(-9, 0, -8);
        Engine.Frame(Cenas.Quadro);
        Assert.Equal(caminhao.transform.position, agent.destination);
        caminhao.transform.position = tanque.transform.position + new Vector3(9, 0, 8);
        Engine.Frame(Cenas.Quadro);
        Assert.Equal(caminhao.transform.position, agent.destination);
        caminhao.transform.position = tanque.transform.position + new Vector3(-4, 0, -4);
        Engine.Frame(Cenas.Quadro);
        Assert.Equal(tanque.transform.position, agent.destination);
    }

    [Theory]
    [InlineData("game")]
    [InlineData("game2")]
    [InlineData("game3")]
    public void Inimigo_PersegueOPlayerDoLadoNegativo(string cena)
    {
        Carregar(cena);
        GameObject tanque = Objeto("inimigo1");
        // inimigo1 starts at (4, 0, 17) in game and at (12, 0, 20) in game2 and game3. The offset
        // puts the player on its positive x and z side.
        Objeto("player").transform.position = tanque.transform.position + new Vector3(10, 0, 10);
        Engine.Frame(Cenas.Quadro);
        Assert.Equal(Objeto("player").transform.position, tanque.GetComponent<NavMeshAgent>().destination);
    }

    [Fact]
    public void Inimigo_ComTrintaDeVidaOuMenosFoge()
    {
        Carregar("game");
        GameObject tanque = Objeto("inimigo1");
        // Three bullet hits must keep the chase. The fourth must switch to a point other than the
        // player's, within 10 units of the tank.
        Cenas.Atingir("inimigo1", "bala", 3);
        Assert.Equal(Objeto("player").transform.position, tanque.GetComponent<NavMeshAgent>().destination);
        Cenas.Atingir("inimigo1", "bala");
        Vector3 fuga = tanque.GetComponent<NavMeshAgent>().destination;
        Assert.NotEqual(Objeto("player").transform.position, fuga);
        Assert.True(Distancia(fuga, tanque.transform.position) <= 10);
    }

    [Fact]
    public void Inimigo_SoVagueiaForaDoAlcanceDepoisDeTempoparado()
    {
        Carregar("game");
        GameObject tanque = Objeto("inimigo1");
        // Cenas.Nivel gives this enemy tempoparado 5. After 4.5 s (270 frames) the destination is
        // still the zero default, and one second later it is a point within distanciamaxima 20.
        // Nivel passes no tempoparado to Inimigo2, and game2 keeps the zero destination for 6 s.
        Objeto("player").transform.position = new Vector3(100, 0, 100);
        Cenas.Esperar(4.5f);
        Assert.Equal(new Vector3(0, 0, 0), tanque.GetComponent<NavMeshAgent>().destination);
        Cenas.Esperar(1);
        Vector3 passeio = tanque.GetComponent<NavMeshAgent>().destination;
        Assert.NotEqual(new Vector3(0, 0, 0), passeio);
        Assert.True(Distancia(passeio, tanque.transform.position) <= 20);
        Carregar("game2");
        Objeto("player").transform.position = new Vector3(100, 0, 100);
        Cenas.Esperar(6);
        Assert.Equal(new Vector3(0, 0, 0), Objeto("inimigo1").GetComponent<NavMeshAgent>().destination);
    }

    [Fact]
    public void Inimigo_SomDoTiroSoComSomLigado()
    {
        // With no "som" saved, GetString returns "", and the shot is expected to stay silent. The
        // clip is named "tiro" because Cenas.Script named the AudioClip after its field.
        Carregar("game2");
        Cenas.Esperar(1.1f);
        Assert.False(Objeto("inimigo1").GetComponent<AudioSource>().isPlaying);
        PlayerPrefs.SetString("som", "on");
        Carregar("game2");
        Cenas.Esperar(1.1f);
        AudioSource som = Objeto("inimigo1").GetComponent<AudioSource>();
        Assert.True(som.isPlaying);
        Assert.Equal("tiro", som.clip.name);
    }

    [Fact]
    public void Bala_ObjetoSemTagNaoARemove()
    {
        Carregar("game");
        // After 1.1 s a copy named "Bala(Clone)" exists, since Instantiate names copies that way.
        // A touch from an Untagged object must leave it in the scene.
        Cenas.Esperar(1.1f);
        GameObject bala = Objeto("Bala(Clone)");
        Cenas.Atingir("Bala(Clone)", "Untagged");
        Assert.Contains(bala, Objetos());
    }

    [Theory]
    [InlineData("game2", "base", "balainimigo")]
    [InlineData("game4", "base", "bala")]
    [InlineData("game3", "caminhao", "bala")]
    [InlineData("game5", "caminhao", "balainimigo")]
    public void Alvo_SoPerdeVidaComABalaDoOutroLado(string cena, string alvo, string tag)
    {
        Carregar(cena);
        Cenas.Atingir(alvo, tag, 3);
        // The bar size must still be 1, compared to four decimal places.
        Assert.Equal(1, Objeto("barravida").GetComponent<UnityEngine.UI.Scrollbar>().size, 4);
    }

    [Theory]
    [InlineData("game8", "caminhao", "balainimigo", 50, "Voce Falhou", "moedas")]
    [InlineData("game9", "base", "balainimigo", 50, "Você Falhou", "recompensa")]
    [InlineData("game10", "caminhao", "destino", 1, "Voce Falhou", "moedas")]
    public void Fase_FracassoPagaDezSemProximaFase(string cena, string alvo, string tag, int vezes, string resultado, string recompensa)
    {
        Carregar(cena);
        Cenas.Atingir(alvo, tag, vezes);
        // This extra frame comes after the hits and before the end screen is checked. game10 fails
        // when the truck touches "destino", unlike game8, where the same touch wins.
        Engine.Frame(Cenas.Quadro);
        Assert.True(Objeto("fim").activeSelf);
        Assert.False(Objeto("proximafase").activeSelf);
        Assert.Equal(resultado, Texto("tfim"));
        Assert.Equal("10", Texto(recompensa));
        Assert.Equal(0, Time.timeScale);
    }

    [Theory]
    [InlineData("game6", "inimigo", "bala", 5, 0, "FASE6")]
    [InlineData("game8", "caminhao", "destino", 1, 0, "FASE7")]
    [InlineData("game9", "", "", 0, 61, "FASE8")]
    [InlineData("game10", "caminhao", "bala", 50, 0, "FASE9")]
    public void Fase_SegundaDoParReportaSuaConquista(string cena, string alvos, string tag, int vezes, float segundos, string conquista)
    {
        Carregar(cena);
        Cenas.Clicar("ConectarGoogle");
        // Objetos returns a snapshot, so objects destroyed by the hits don't disturb this loop.
        // "inimigo" matches all five game6 enemies.
        foreach (GameObject o in Objetos())
        {
            if (alvos != "" && o.name.StartsWith(alvos))
            {
                Cenas.Atingir(o.name, tag, vezes);
            }
        }
        // With 0 seconds Esperar runs no frames, since (int)(0 * 60) is 0. game9 waits 61 s, which
        // is 3660 frames.
        Cenas.Esperar(segundos);
        Engine.Frame(Cenas.Quadro);
        Assert.True(Conquista(conquista));
        Assert.Equal(0, Time.timeScale);
    }
}
