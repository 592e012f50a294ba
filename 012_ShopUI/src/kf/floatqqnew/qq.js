/* Online service (chat) script: shopAdmin/onlineServerTmp.aspx writes this file from the chosen template. */
