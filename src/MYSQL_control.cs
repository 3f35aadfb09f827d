/*
 * Opens a MySQL connection when the object wakes, runs one query on the prueba table and logs each
 * row, then keeps the connection open until the object is destroyed. Awake fills the connection
 * fields and then calls ConnectDB, which builds its connection string from them, so the fields
 * must be set before ConnectDB runs.
 */
using UnityEngine;

using MySql.Data.MySqlClient;

public class MYSQL_control : MonoBehaviour
{
    private string connectionString;

    [SerializeField]
    private MySqlConnection con;
    [SerializeField]
    private MySqlCommand cmd;
    [SerializeField]
    private MySqlDataReader rdr;

    public string host, database, user, password;
    [SerializeField]
    public bool pooling = true;


     void Awake()
    {
        Debug.Log("Estado: Awake ini... ");

        // These assignments replace any values given in the Inspector, because Awake runs after
        // serialized fields are loaded.
        host = "localhost";
        database = "ahorcado3d";
        user = "ahorcado3d";
        password = "<db-password>";

        ConnectDB();

        Debug.Log("Estado: " + GetConnectionState());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // Closing the connection also closes a reader left open by an exception.
    void OnDestroy()
    {
        con.Close();
    }


    public string GetConnectionState()
    {
        return con.State.ToString();
    }

    public void ConnectDB()
    {
        connectionString = "Server=" + host + ";Database=" + database + ";User=" + user + ";Password=" + password+ ";CharSet=utf8mb4;;Pooling=";
        // The flag fills in the text after "Pooling=", giving "Pooling=True" or "Pooling=False".
        if (pooling) { 
            connectionString = connectionString + "True";
                }else{
            connectionString = connectionString + "False";
                        }
        con = new MySqlConnection(connectionString);
        con.Open();
        Debug.Log("Mysql state: " + con.State);

        string sql = "SELECT * FROM prueba";
        cmd = new MySqlCommand(sql, con);
        rdr = cmd.ExecuteReader();


        // Each row is logged with its first four columns, so the table needs at least four columns
        // for the indexer to succeed.
        while (rdr.Read())
        {
            Debug.Log("???");
            Debug.Log(rdr[0] + " -- " + rdr[1] + " -- " + rdr[2] + " -- " + rdr[3]);
        }
        // Closing the reader frees the connection for later commands, while the connection itself
        // stays open.
        rdr.Close();
    }
}
