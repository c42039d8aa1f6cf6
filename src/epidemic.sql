CREATE TABLE [dbo].[Victim] (
	VictimId int IDENTITY(1,1) PRIMARY KEY,
	Firstname NChar(10) NOT NULL,
	Lastname NChar(10) NOT NULL,
	Location NChar(10) NOT NULL,
	Sex NChar(10) NOT NULL,
	DateOfBirth NChar(10) NOT NULL,
	Symptom1 NVarChar(4000) NOT NULL,
	Symptom2 NVarChar(4000) NOT NULL,
	Symptom3 NVarChar(4000) NOT NULL,
	Symptom4 NVarChar(4000) NOT NULL,
	Age NChar(10) NOT NULL
)
