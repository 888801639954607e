<%
' Stand-in for the web site's ASP/SiglaWebConnectionStrings.asp, so the program can start here.

	strDataSource = "localhost"
	strInitialCatalog = "SiglaWeb"
	strUserID = "sigla"
	strPassword = "senha"

%>
