-- EldaVio database: applied on the first connection of each process, so every statement
-- must be repeatable (CREATE ... IF NOT EXISTS, INSERT OR IGNORE). Ids are INT PRIMARY KEY
-- so that they come back as Int32.

-- Site sections (the tree of the main window and of the message forms).
CREATE TABLE IF NOT EXISTS A_TREVIEW (
    NODE_PK NVARCHAR(10) PRIMARY KEY,
    PARENT_PK NVARCHAR(10) NOT NULL,
    NODE_NAME NVARCHAR(200) NOT NULL,
    NODE_DESC NVARCHAR(400),
    livello INT NOT NULL
);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('1', '0', 'Amministrazione Trasparente', 'Amministrazione Trasparente', 1);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('2', '1', 'Bandi di gara e contratti', 'Bandi di gara e contratti', 2);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('3', '2', 'PROCEDURE', 'Procedure fino al 31 Dicembre 2023', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('4', '2', 'Procedure a partire dal 1 Gennaio 2024', 'Procedure a partire dal 1 Gennaio 2024', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('5', '3', 'Affidamenti Diretti', 'Affidamenti Diretti', 4);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('6', '3', 'Procedure di Gara', 'Procedure di Gara', 4);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('7', '1', 'Personale', 'Personale', 2);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('8', '7', 'Dirigenti', 'Incarichi dirigenziali', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('9', '1', 'Pagamenti', 'Dati sui pagamenti', 2);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('10', '0', 'Notizie', 'Notizie del sito', 1);

-- Grants of the operators (Program.Operator.HasSomeGrant).
CREATE TABLE IF NOT EXISTS CMDDATOperatorGrant (
    UserName NVARCHAR(100) NOT NULL,
    GrantId INT NOT NULL,
    PRIMARY KEY (UserName, GrantId)
);
INSERT OR IGNORE INTO CMDDATOperatorGrant VALUES ('operatore', 2);

-- Provinces.
CREATE TABLE IF NOT EXISTS T_PROVINCIA (
    Id NVARCHAR(2) PRIMARY KEY,
    Descrizione NVARCHAR(100) NOT NULL,
    Regione NVARCHAR(100) NOT NULL
);
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('BA', 'Bari', 'Puglia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('BR', 'Brindisi', 'Puglia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('LE', 'Lecce', 'Puglia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('MI', 'Milano', 'Lombardia');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('NA', 'Napoli', 'Campania');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('RM', 'Roma', 'Lazio');
INSERT OR IGNORE INTO T_PROVINCIA VALUES ('TA', 'Taranto', 'Puglia');

-- Enrolment statuses of course participants; '2' is the cancelled status.
CREATE TABLE IF NOT EXISTS ATI_STATOISCRIZIONE (
    ATI_ID NVARCHAR(10) PRIMARY KEY,
    ATI_DESCRIZIONE NVARCHAR(100) NOT NULL
);
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('1', 'Iscritto');
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('2', 'Annullato');
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('3', 'Confermato');
INSERT OR IGNORE INTO ATI_STATOISCRIZIONE VALUES ('4', 'Presente');

-- users and participants
-- Participants (pre-registrations) of the courses; TipoStatoIscrizione is an ATI_ID code.
CREATE TABLE IF NOT EXISTS CMDANP (
    Id INT PRIMARY KEY,
    IdCorso INT NOT NULL,
    IdSessioneCorso INT NOT NULL DEFAULT 0,
    Nome NVARCHAR(100) NOT NULL DEFAULT '',
    Cognome NVARCHAR(100) NOT NULL DEFAULT '',
    CodiceFiscale NVARCHAR(16) NOT NULL DEFAULT '',
    Sesso NVARCHAR(1) NOT NULL DEFAULT '',
    Telefono NVARCHAR(50) NOT NULL DEFAULT '',
    Cellulare NVARCHAR(50) NOT NULL DEFAULT '',
    Fax NVARCHAR(50) NOT NULL DEFAULT '',
    Mail NVARCHAR(200) NOT NULL DEFAULT '',
    Indirizzo NVARCHAR(200) NOT NULL DEFAULT '',
    Cap NVARCHAR(10) NOT NULL DEFAULT '',
    Citta NVARCHAR(100) NOT NULL DEFAULT '',
    Provincia NVARCHAR(2) NOT NULL DEFAULT '',
    DataNascita DATETIME,
    CittaNascita NVARCHAR(100) NOT NULL DEFAULT '',
    ProvNascita NVARCHAR(2) NOT NULL DEFAULT '',
    TipoProfessione INT NOT NULL DEFAULT 0,
    TipoProfessioneDesc NVARCHAR(200) NOT NULL DEFAULT '',
    TipoDisciplina INT NOT NULL DEFAULT 0,
    TipoDisciplinaDesc NVARCHAR(200) NOT NULL DEFAULT '',
    TipoPosizioneProfessionale INT NOT NULL DEFAULT 0,
    TipoPosizioneProfessionaleDesc NVARCHAR(200) NOT NULL DEFAULT '',
    Esterno INT NOT NULL DEFAULT 0,
    Specializzando INT NOT NULL DEFAULT 0,
    EnteLavoro NVARCHAR(200) NOT NULL DEFAULT '',
    RepartoLavoro NVARCHAR(200) NOT NULL DEFAULT '',
    CittaLavoro NVARCHAR(100) NOT NULL DEFAULT '',
    OrdineAppartenenza NVARCHAR(100) NOT NULL DEFAULT '',
    IscrizioneOrdineMediciNum NVARCHAR(20) NOT NULL DEFAULT '',
    IscrizioneOrdineOdontoiatriNum NVARCHAR(20) NOT NULL DEFAULT '',
    TipoStatoIscrizione INT NOT NULL DEFAULT 1,
    InfoPagamento NVARCHAR(400) NOT NULL DEFAULT '',
    DataInserimento DATETIME,
    DataAnnullamento DATETIME,
    Validato INT NOT NULL DEFAULT 0
);

-- Accesses of the participants at the course desk: A accettazione, I ingresso, U uscita.
CREATE TABLE IF NOT EXISTS CMDANPAccessi (
    Id INT PRIMARY KEY,
    IdCorso INT NOT NULL,
    IdSessione INT NOT NULL,
    IdAnp INT NOT NULL,
    CodiceFiscale NVARCHAR(16) NOT NULL,
    Operazione NVARCHAR(1) NOT NULL,
    DataOra DATETIME NOT NULL
);

-- Users of the web portal. StatusId: CMDSYNUserStatus; Status: 0 registered, 1 registration
-- confirmed, 2 active.
CREATE TABLE IF NOT EXISTS CMDDATUser (
    Id INT PRIMARY KEY,
    CodiceFiscale NVARCHAR(16) NOT NULL DEFAULT '',
    IscrizioneOrdineMediciNum NVARCHAR(20) NOT NULL DEFAULT '',
    IscrizioneOrdineOdontoiatriNum NVARCHAR(20) NOT NULL DEFAULT '',
    TipoUtente INT NOT NULL DEFAULT 0,
    Password NVARCHAR(50) NOT NULL DEFAULT '',
    Nome NVARCHAR(100) NOT NULL DEFAULT '',
    Cognome NVARCHAR(100) NOT NULL DEFAULT '',
    Sesso NVARCHAR(1) NOT NULL DEFAULT '',
    Indirizzo NVARCHAR(200) NOT NULL DEFAULT '',
    Citta NVARCHAR(100) NOT NULL DEFAULT '',
    CAP NVARCHAR(10) NOT NULL DEFAULT '',
    Provincia NVARCHAR(2) NOT NULL DEFAULT '',
    Telefono NVARCHAR(50) NOT NULL DEFAULT '',
    AlternativeTelephoneNumber NVARCHAR(50) NOT NULL DEFAULT '',
    Fax NVARCHAR(50) NOT NULL DEFAULT '',
    Cellulare NVARCHAR(50) NOT NULL DEFAULT '',
    Mail NVARCHAR(200) NOT NULL DEFAULT '',
    DataNascita DATETIME,
    CittaNascita NVARCHAR(100) NOT NULL DEFAULT '',
    ProvinciaNascita NVARCHAR(2) NOT NULL DEFAULT '',
    PECEmailAddress NVARCHAR(200) NOT NULL DEFAULT '',
    TipoProfessione INT NOT NULL DEFAULT 0,
    TipoDisciplina INT NOT NULL DEFAULT 0,
    TipoPosizioneProfessionale INT NOT NULL DEFAULT 0,
    Specializzando INT NOT NULL DEFAULT 0,
    EnteLavoro NVARCHAR(200) NOT NULL DEFAULT '',
    RepartoLavoro NVARCHAR(200) NOT NULL DEFAULT '',
    CittaLavoro NVARCHAR(100) NOT NULL DEFAULT '',
    OrdineAppartenenza NVARCHAR(100) NOT NULL DEFAULT '',
    EmailEnabled INT NOT NULL DEFAULT 1,
    UserGrant INT NOT NULL DEFAULT 0,
    StatusId INT NOT NULL DEFAULT 1,
    Status INT NOT NULL DEFAULT 0
);

-- Types of portal user.
CREATE TABLE IF NOT EXISTS CMDDATUserType (
    Id INT PRIMARY KEY,
    Caption NVARCHAR(100) NOT NULL,
    Description NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO CMDDATUserType VALUES (1, 'Medico', 'Medico chirurgo');
INSERT OR IGNORE INTO CMDDATUserType VALUES (2, 'Odontoiatra', 'Odontoiatra');
INSERT OR IGNORE INTO CMDDATUserType VALUES (3, 'Altro', 'Altro professionista sanitario');

-- Approval states of the portal users.
CREATE TABLE IF NOT EXISTS CMDSYNUserStatus (
    Id INT PRIMARY KEY,
    Caption NVARCHAR(100) NOT NULL,
    Description NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO CMDSYNUserStatus VALUES (1, 'In attesa', 'In attesa di abilitazione');
INSERT OR IGNORE INTO CMDSYNUserStatus VALUES (2, 'Abilitato', 'Utente abilitato');
INSERT OR IGNORE INTO CMDSYNUserStatus VALUES (3, 'Rifiutato', 'Richiesta rifiutata');

-- Look-up lists of the services (SecureWS.UTLGetEnum): card types and card states.
CREATE TABLE IF NOT EXISTS UTLEnum (
    EnumName NVARCHAR(100) NOT NULL,
    Id INT NOT NULL,
    Caption NVARCHAR(100) NOT NULL,
    Description NVARCHAR(200) NOT NULL,
    PRIMARY KEY (EnumName, Id)
);
INSERT OR IGNORE INTO UTLEnum VALUES ('CMDENUUserCardType', 1, 'Smart Card', 'Carta con chip');
INSERT OR IGNORE INTO UTLEnum VALUES ('CMDENUUserCardType', 2, 'Online', 'Carta virtuale');
INSERT OR IGNORE INTO UTLEnum VALUES ('CMDENUUserCardStatus', 1, 'Emessa', 'Carta emessa, non stampata');
INSERT OR IGNORE INTO UTLEnum VALUES ('CMDENUUserCardStatus', 2, 'Attiva', 'Carta stampata e attiva');
INSERT OR IGNORE INTO UTLEnum VALUES ('CMDENUUserCardStatus', 3, 'Cessata', 'Carta cessata');
INSERT OR IGNORE INTO UTLEnum VALUES ('CMDENUUserCardStatus', 4, 'ECM', 'Badge di un corso ECM');

-- Smart cards and badges of the users; Photo is a file of the spool's "Foto SmartCard" folder.
CREATE TABLE IF NOT EXISTS CMDDATUserCard (
    Id INT PRIMARY KEY,
    TipoCarta INT NOT NULL DEFAULT 1,
    Stato INT NOT NULL DEFAULT 1,
    BARCode NVARCHAR(50) NOT NULL DEFAULT '',
    CATCode NVARCHAR(50) NOT NULL DEFAULT '',
    Nome NVARCHAR(100) NOT NULL DEFAULT '',
    Cognome NVARCHAR(100) NOT NULL DEFAULT '',
    CodiceFiscale NVARCHAR(16) NOT NULL DEFAULT '',
    DataNascita DATETIME,
    LuogoNascita NVARCHAR(100) NOT NULL DEFAULT '',
    ProvinciaNascita NVARCHAR(2) NOT NULL DEFAULT '',
    NumeroIscrizioneMedico NVARCHAR(20) NOT NULL DEFAULT '',
    DataIscrizioneAlboMedico DATETIME,
    NumeroIscrizioneOdontoiatra NVARCHAR(20) NOT NULL DEFAULT '',
    DataIscrizioneAlboOdontoiatra DATETIME,
    DataEmissione DATETIME,
    DataAttivazione DATETIME,
    DataCessazione DATETIME,
    HasPhoto BIT NOT NULL DEFAULT 0,
    HasChip BIT NOT NULL DEFAULT 0,
    Photo NVARCHAR(200) NOT NULL DEFAULT ''
);

-- ECM certificates of the users; the PDF is the file of the spool's "Certificati ECM" folder.
CREATE TABLE IF NOT EXISTS CMDDATUserCertificates (
    Id INT PRIMARY KEY,
    UserId INT NOT NULL,
    FromYear INT NOT NULL,
    ToYear INT NOT NULL,
    FileName NVARCHAR(300) NOT NULL,
    IsFullCertificate BIT NOT NULL DEFAULT 1,
    Sent BIT NOT NULL DEFAULT 0
);

-- mailbox
-- Mails queued for the server to send (SecureWS.MailBoxSet/MailBoxSetAtt): template name and
-- its "NAME%%%value###..." parameters; Sospesa 1 holds the mail.
CREATE TABLE IF NOT EXISTS CMDDATMailBox (
    Id INT PRIMARY KEY,
    Status INT NOT NULL,
    Destinatario NVARCHAR(200) NOT NULL,
    Template NVARCHAR(300) NOT NULL,
    Parametri TEXT NOT NULL DEFAULT '',
    Sospesa INT NOT NULL DEFAULT 0,
    Allegato BLOB,
    Pec BIT NOT NULL DEFAULT 0,
    DataInserimento DATETIME NOT NULL
);
