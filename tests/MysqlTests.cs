// MYSQL_control: connects in Awake to the local database that db/arranca.sh starts and logs its rows.
using UnityEngine;
using Xunit;

public class MysqlTests : Escenario
{
    [Fact]
    public void AlCargarLaEscenaConectaYRegistraLasFilas()
    {
        Host.LoadScene(0);
        Assert.Contains("Mysql state: Open", Host.Log);
        Assert.Contains("1 -- ANA -- CAMION -- 1200", Host.Log);
        Assert.Contains("3 -- MARTA -- MONTAÑA -- 1500", Host.Log);
        Assert.Contains("Estado: Open", Host.Log);
        SinExcepciones();
    }
}
