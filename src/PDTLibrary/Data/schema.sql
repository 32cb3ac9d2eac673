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

-- courses
-- Course statuses (StatoCorsoGet): 10 is the active course, 30 "in fiscalizzazione".
CREATE TABLE IF NOT EXISTS T_STATOCORSO (
    Id INT PRIMARY KEY,
    Descrizione NVARCHAR(100) NOT NULL,
    Significato NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO T_STATOCORSO VALUES (1, 'In preparazione', 'Corso in preparazione');
INSERT OR IGNORE INTO T_STATOCORSO VALUES (5, 'Iscrizioni aperte', 'Corso pubblicato, iscrizioni aperte');
INSERT OR IGNORE INTO T_STATOCORSO VALUES (10, 'Attivo', 'Corso in svolgimento');
INSERT OR IGNORE INTO T_STATOCORSO VALUES (20, 'Concluso', 'Corso concluso');
INSERT OR IGNORE INTO T_STATOCORSO VALUES (30, 'In fiscalizzazione', 'Corso in rendicontazione');
INSERT OR IGNORE INTO T_STATOCORSO VALUES (40, 'Annullato', 'Corso annullato');

-- Event types (TipoEventoGet).
CREATE TABLE IF NOT EXISTS T_TIPOEVENTO (
    Id INT PRIMARY KEY,
    Descrizione NVARCHAR(100) NOT NULL,
    Code NVARCHAR(20) NOT NULL
);
INSERT OR IGNORE INTO T_TIPOEVENTO VALUES (1, 'Residenziale', 'RES');
INSERT OR IGNORE INTO T_TIPOEVENTO VALUES (2, 'Formazione sul campo', 'FSC');
INSERT OR IGNORE INTO T_TIPOEVENTO VALUES (3, 'Formazione a distanza', 'FAD');
INSERT OR IGNORE INTO T_TIPOEVENTO VALUES (4, 'Blended', 'BL');

-- ECM providers (ProviderGet).
CREATE TABLE IF NOT EXISTS T_PROVIDER (
    Id INT PRIMARY KEY,
    CodiceMinisteriale NVARCHAR(20) NOT NULL,
    Descrizione NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO T_PROVIDER VALUES (1, '0001', 'Ente di prova');

-- Courses (CMDANC, ANCGet).
CREATE TABLE IF NOT EXISTS ANC (
    Id INT PRIMARY KEY,
    Titolo NVARCHAR(400) NOT NULL,
    Sede NVARCHAR(200), Crediti DECIMAL(6,2) NOT NULL DEFAULT 0,
    Indirizzo NVARCHAR(200), Comune NVARCHAR(100), Luogo NVARCHAR(200), Cap NVARCHAR(10), Provincia NVARCHAR(2),
    NumeroPartecipanti INT NOT NULL DEFAULT 0,
    DataInizio DATETIME, DataFine DATETIME,
    NumeroOverbooking INT NOT NULL DEFAULT 0, OreFormazione INT NOT NULL DEFAULT 0,
    Obiettivi TEXT, Destinatari TEXT, ResponsabileScientifico NVARCHAR(200), Note TEXT,
    TipoFormazione INT NOT NULL DEFAULT 0, TipoEvento INT NOT NULL DEFAULT 0,
    TipoObiettivo INT NOT NULL DEFAULT 0, TipoAccreditamento INT NOT NULL DEFAULT 0,
    DichiarazioneAssenzaFinanziamenti NVARCHAR(400), FileDichiarazioneAssenzaConflittoInteresse NVARCHAR(400),
    FileRegolamento NVARCHAR(400), FileProgramma NVARCHAR(400), FileBrochure NVARCHAR(400),
    FileSchedaIscrizione NVARCHAR(400),
    AccettaOverbooking INT NOT NULL DEFAULT 0, AccettaEsterni INT NOT NULL DEFAULT 0,
    Visibile INT NOT NULL DEFAULT 0, IscrizioniAperte INT NOT NULL DEFAULT 0, Edizione INT NOT NULL DEFAULT 0,
    QuotaIscrizione INT NOT NULL DEFAULT 0, PagamentoRichiesto INT NOT NULL DEFAULT 0,
    CodiceMinisteriale NVARCHAR(50), TipoProvider INT NOT NULL DEFAULT 0, SegreteriaId INT NOT NULL DEFAULT 0,
    IndirizzoExtra NVARCHAR(400), PercentualePresenza INT NOT NULL DEFAULT 0, CustomMailMessage TEXT,
    MinimoPartecipanti INT NOT NULL DEFAULT 0, NumeroMaxEsterni INT NOT NULL DEFAULT 0,
    Telefono NVARCHAR(50), Email NVARCHAR(200), TipoStato INT NOT NULL DEFAULT 0, Immagine NVARCHAR(400),
    Ordinamento INT NOT NULL DEFAULT 0, Url NVARCHAR(400), IdCorsoPadre INT NOT NULL DEFAULT 0,
    IdAula INT NOT NULL DEFAULT 0, CodiceEdizione NVARCHAR(50), TipoPagamento INT NOT NULL DEFAULT 0,
    InfoPagamento TEXT, Iban NVARCHAR(50),
    IsEcm BIT, IsCertificateDownloadable BIT,
    LinkEsternoCorso NVARCHAR(400), LinkEsternoSlide NVARCHAR(400), LinkQuestionario NVARCHAR(400),
    IsAttestatoDownloadable BIT, QuestionarioPin NVARCHAR(50), IsOnline BIT NOT NULL DEFAULT 0
);

-- Sessions of a course (CMDACS, ACSGet); Attachments is the session's material file.
CREATE TABLE IF NOT EXISTS ACS (
    Id INT PRIMARY KEY,
    IdCorso INT NOT NULL,
    Descrizione NVARCHAR(400) NOT NULL,
    DataInizio DATETIME NOT NULL, DataFine DATETIME NOT NULL,
    NumeroPartecipanti INT NOT NULL DEFAULT 0, Selezionabile INT NOT NULL DEFAULT 0,
    Sede NVARCHAR(200), Indirizzo NVARCHAR(200), NumeroOverbooking INT NOT NULL DEFAULT 0,
    IsOnAir INT NOT NULL DEFAULT 0,
    Attachments NVARCHAR(400)
);

-- Teaching material of a course (CMDACM, ACMGet).
CREATE TABLE IF NOT EXISTS ACM (
    Id INT PRIMARY KEY,
    IdCorso INT NOT NULL,
    Descrizione NVARCHAR(400) NOT NULL,
    FileName NVARCHAR(400), Link NVARCHAR(400), Autore NVARCHAR(200),
    DataEmissione DATETIME
);

-- Speakers (CMDANR) and their links to courses (CMDARS, ARSGet).
CREATE TABLE IF NOT EXISTS ANR (
    Id INT PRIMARY KEY,
    Nome NVARCHAR(100) NOT NULL,
    Cognome NVARCHAR(100) NOT NULL,
    CodiceFiscale NVARCHAR(16), Email NVARCHAR(200), Telefono NVARCHAR(50)
);
CREATE TABLE IF NOT EXISTS ARS (
    Id INT PRIMARY KEY,
    IdCorso INT NOT NULL,
    IdRelatore INT NOT NULL,
    FileCurriculum NVARCHAR(400),
    TipoRelatore INT NOT NULL DEFAULT 0,
    Crediti INT NOT NULL DEFAULT 0
);
