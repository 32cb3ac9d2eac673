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

-- site content
-- Sections with records of a fixed type (type = section id + 1000).
INSERT OR IGNORE INTO A_TREVIEW VALUES ('59', '2', 'Affidamenti BDNCP', 'Affidamenti pubblicati sulla BDNCP', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('62', '2', 'Avvisi e Bandi', 'Atti di affidamento, avvisi e bandi', 3);

-- Message types: Code is the TypeCode of the messages; the flags say what their card shows.
CREATE TABLE IF NOT EXISTS CMDENUMessageType (
    Code INT PRIMARY KEY,
    Caption NVARCHAR(200) NOT NULL,
    Description NVARCHAR(400) NOT NULL,
    WebVisibile BIT NOT NULL,
    EmailNotification BIT NOT NULL,
    isExpirable BIT NOT NULL,
    isYearEnable BIT NOT NULL,
    isAuthorEnable BIT NOT NULL,
    isSubjectEnable BIT NOT NULL,
    portaInPrimaPagina BIT NOT NULL,
    Media BIT NOT NULL,
    photogallery BIT NOT NULL
);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (999, 'Anteprima', 'Copia di anteprima', 0, 0, 0, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1001, 'Amministrazione Trasparente', 'Amministrazione Trasparente', 1, 0, 0, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1002, 'Bandi di gara e contratti', 'Bandi di gara e contratti', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1003, 'PROCEDURE', 'Procedure fino al 31 Dicembre 2023', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1004, 'Procedure a partire dal 1 Gennaio 2024', 'Procedure a partire dal 1 Gennaio 2024', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1005, 'Affidamenti Diretti', 'Affidamenti Diretti', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1006, 'Procedure di Gara', 'Procedure di Gara', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1007, 'Personale', 'Personale', 1, 0, 0, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1008, 'Dirigenti', 'Incarichi dirigenziali', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1009, 'Pagamenti', 'Dati sui pagamenti', 1, 0, 0, 1, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1010, 'Notizie', 'Notizie del sito', 1, 1, 1, 0, 1, 1, 1, 1, 1);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1059, 'Affidamenti BDNCP', 'Affidamenti pubblicati sulla BDNCP', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1062, 'Avvisi e Bandi', 'Atti di affidamento, avvisi e bandi', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1113, 'Dati ANAC', 'Comunicazione dati L.190/2012', 1, 0, 0, 1, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1127, 'Riepilogo Contratti', 'Riepilogo annuale dei contratti', 1, 0, 0, 1, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1140, 'Report Affidamenti', 'Report degli affidamenti (EDA)', 1, 0, 0, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1999, 'Bozze', 'Schede da pubblicare', 0, 0, 1, 0, 0, 1, 0, 0, 0);

-- The records of the site (the messages).
CREATE TABLE IF NOT EXISTS CMDDATMessageSpooler (
    Id INT PRIMARY KEY,
    Description NVARCHAR(400) NOT NULL DEFAULT '',
    UserCode INT NOT NULL DEFAULT 0,
    UserTypeCode NVARCHAR(50) NOT NULL DEFAULT '',
    TypeCode NVARCHAR(10) NOT NULL DEFAULT '',
    AncId INT NOT NULL DEFAULT 0,
    Subject NVARCHAR(1000) NOT NULL DEFAULT '',
    Body TEXT NOT NULL DEFAULT '',
    PictureName TEXT NOT NULL DEFAULT '',
    InsertDate DATETIME,
    ExpireDate DATETIME,
    Author NVARCHAR(200) NOT NULL DEFAULT '',
    Categoria NVARCHAR(10) NOT NULL DEFAULT '',
    MSDId INT NOT NULL DEFAULT 0,
    OperatorCode NVARCHAR(100) NOT NULL DEFAULT '',
    FatherId INT NOT NULL DEFAULT 0,
    CaricamentoDate DATETIME,
    DataAnteClone NVARCHAR(40)
);

-- The last id given to a message: as with an identity column, a deleted message's id is not
-- given again, so a new record never takes over its front-page entry, files or attachments.
CREATE TABLE IF NOT EXISTS CMDDATMessageSpoolerIdentity (LastId INT NOT NULL);
INSERT INTO CMDDATMessageSpoolerIdentity (LastId)
    SELECT LastId FROM (SELECT COALESCE(MAX(Id), 0) AS LastId FROM CMDDATMessageSpooler)
    WHERE NOT EXISTS (SELECT 1 FROM CMDDATMessageSpoolerIdentity);

-- Attachments of the messages: AllPath is a file under AttachmentSpoolRoot, or a URL when
-- AllEnuAllegatoType is LINK; AllMessageDetailId is the tender row (T_MSDGARE.id).
CREATE TABLE IF NOT EXISTS CMDDATAllegati (
    Id INT PRIMARY KEY,
    AllMessageSpoolerId INT NOT NULL,
    AllMessageDetailId INT NOT NULL DEFAULT 0,
    AllEnuAllegatoType NVARCHAR(50) NOT NULL,
    AllDescription NVARCHAR(400) NOT NULL DEFAULT '',
    AllPath NVARCHAR(1000) NOT NULL,
    AllPubblicationDate DATETIME NOT NULL,
    AllOperatorCode NVARCHAR(100) NOT NULL DEFAULT ''
);

-- The file linked to any other record (course, session, user card, first-page message ...).
CREATE TABLE IF NOT EXISTS CMDATTAttachment (
    Id INT PRIMARY KEY,
    TypeCode INT NOT NULL,
    ReferenceTypeCode INT NOT NULL,
    ReferenceCode NVARCHAR(50) NOT NULL,
    FileName NVARCHAR(400) NOT NULL,
    Description NVARCHAR(400) NOT NULL DEFAULT '',
    IdCorso NVARCHAR(20) NOT NULL DEFAULT '',
    InsertDate DATETIME
);

-- The file archive (photo galleries, videos, course material).
CREATE TABLE IF NOT EXISTS CMDENUFileType (
    Id INT PRIMARY KEY,
    Caption NVARCHAR(100) NOT NULL,
    Description NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO CMDENUFileType VALUES (1, 'Foto Notizie', 'Galleria fotografica delle notizie');
INSERT OR IGNORE INTO CMDENUFileType VALUES (2, 'Foto Facebook', 'Galleria fotografica per Facebook');
INSERT OR IGNORE INTO CMDENUFileType VALUES (3, 'Video Notizie', 'Video delle notizie');
INSERT OR IGNORE INTO CMDENUFileType VALUES (4, 'Foto Aula', 'Foto delle aule dei corsi');
INSERT OR IGNORE INTO CMDENUFileType VALUES (5, 'Video Corso', 'Video dei corsi');
INSERT OR IGNORE INTO CMDENUFileType VALUES (8, 'Materiale Didattico', 'Materiale didattico dei corsi');
CREATE TABLE IF NOT EXISTS CMDFile (
    Id INT PRIMARY KEY,
    FilePath NVARCHAR(400) NOT NULL,
    FileType INT NOT NULL,
    Name NVARCHAR(200) NOT NULL DEFAULT '',
    Description NVARCHAR(400) NOT NULL DEFAULT '',
    ReferenceDate DATETIME,
    IsPublic BIT NOT NULL,
    ItemId INT NOT NULL DEFAULT 0,
    Author NVARCHAR(200) NOT NULL DEFAULT '',
    Subject NVARCHAR(400) NOT NULL DEFAULT ''
);

-- Messages on the first page of the site.
CREATE TABLE IF NOT EXISTS CMDFirstMessage (
    Id INT PRIMARY KEY,
    MessageSpoolerId INT NOT NULL,
    VisualizationType INT NOT NULL,
    MessageImage NVARCHAR(400) NOT NULL DEFAULT '',
    InsertDate DATETIME
);

-- PEC mailbox requests and their statuses.
CREATE TABLE IF NOT EXISTS CMDENUPecRequestStatus (
    Id INT PRIMARY KEY,
    Caption NVARCHAR(100) NOT NULL,
    Description NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO CMDENUPecRequestStatus VALUES (1, 'Inserita', 'Richiesta inserita');
INSERT OR IGNORE INTO CMDENUPecRequestStatus VALUES (2, 'Annullata', 'Richiesta annullata');
INSERT OR IGNORE INTO CMDENUPecRequestStatus VALUES (3, 'In lavorazione', 'Richiesta in lavorazione');
INSERT OR IGNORE INTO CMDENUPecRequestStatus VALUES (4, 'Confermata', 'Casella PEC attivata');
CREATE TABLE IF NOT EXISTS CMDDATUserPECRequest (
    Id INT PRIMARY KEY,
    UserId INT NOT NULL DEFAULT 0,
    Nome NVARCHAR(100) NOT NULL DEFAULT '',
    Cognome NVARCHAR(100) NOT NULL DEFAULT '',
    CodiceFiscale NVARCHAR(16) NOT NULL DEFAULT '',
    RagioneSociale NVARCHAR(200) NOT NULL DEFAULT '',
    PartitaIVA NVARCHAR(11) NOT NULL DEFAULT '',
    Indirizzo NVARCHAR(200) NOT NULL DEFAULT '',
    Comune NVARCHAR(100) NOT NULL DEFAULT '',
    Provincia NVARCHAR(2) NOT NULL DEFAULT '',
    CAP NVARCHAR(5) NOT NULL DEFAULT '',
    Email NVARCHAR(200) NOT NULL DEFAULT '',
    Telefono NVARCHAR(50) NOT NULL DEFAULT '',
    CasellaEmailPEC NVARCHAR(200) NOT NULL DEFAULT '',
    DominioCasellaPEC NVARCHAR(200) NOT NULL DEFAULT '',
    PasswordCasellaPEC NVARCHAR(100) NOT NULL DEFAULT '',
    RequestStatusId INT NOT NULL
);

-- Grants of the operators on the sections (Grant_node: may change the section's records).
CREATE TABLE IF NOT EXISTS CMDDATTreeviewGrant (
    UserName NVARCHAR(100) NOT NULL,
    Node INT NOT NULL,
    Grant_node BIT NOT NULL,
    PRIMARY KEY (UserName, Node)
);
INSERT OR IGNORE INTO CMDDATTreeviewGrant SELECT 'operatore', CAST(NODE_PK AS INT), 1 FROM A_TREVIEW;

-- The tender rows of the tender records (MSDId of a message).
CREATE TABLE IF NOT EXISTS T_MSDGARE (
    id INT PRIMARY KEY,
    messagespoolerid INT NOT NULL,
    CIG NVARCHAR(50) NOT NULL DEFAULT '',
    CUP NVARCHAR(50) NOT NULL DEFAULT '',
    StrutturaProponente NVARCHAR(200) NOT NULL DEFAULT '',
    CFStrutturaProponente NVARCHAR(16) NOT NULL DEFAULT '',
    OggettoBando NVARCHAR(1000) NOT NULL DEFAULT '',
    ProceduraScelta NVARCHAR(200) NOT NULL DEFAULT '',
    ImportoAggiudicazione DECIMAL(18,2) NOT NULL DEFAULT 0,
    ImportoLiquidato DECIMAL(18,2) NOT NULL DEFAULT 0,
    ImportoExtra DECIMAL(18,2) NOT NULL DEFAULT 0,
    ImportoBaseAsta DECIMAL(18,2) NOT NULL DEFAULT 0,
    tipoatto NVARCHAR(100) NOT NULL DEFAULT '',
    fonte NVARCHAR(100) NOT NULL DEFAULT '',
    InizioEffettivo DATETIME,
    DataUltimazione DATETIME,
    OperatorCode NVARCHAR(100) NOT NULL DEFAULT '',
    NotaAggiudicazione NVARCHAR(1000) NOT NULL DEFAULT '',
    id_det_temis INT,
    id_albo INT,
    RUP NVARCHAR(200) NOT NULL DEFAULT '',
    codiceunico NVARCHAR(100) NOT NULL DEFAULT '',
    noteEDA NVARCHAR(1000) NOT NULL DEFAULT '',
    DataProvvedimento DATETIME,
    StatoProcedura NVARCHAR(100) NOT NULL DEFAULT ''
);

-- The mail queue: template mails and free mails, with the attachment kept under
-- AttachmentSpoolRoot (AttachmentPath).
CREATE TABLE IF NOT EXISTS CMDDATMailBox (
    Id INT PRIMARY KEY,
    Status INT NOT NULL,
    MailFrom NVARCHAR(200) NOT NULL DEFAULT '',
    MailTo NVARCHAR(400) NOT NULL,
    MailCc NVARCHAR(400) NOT NULL DEFAULT '',
    MailBcc NVARCHAR(400) NOT NULL DEFAULT '',
    Subject NVARCHAR(400) NOT NULL DEFAULT '',
    Body TEXT NOT NULL DEFAULT '',
    Template NVARCHAR(200) NOT NULL DEFAULT '',
    TemplateParams TEXT NOT NULL DEFAULT '',
    Hold INT NOT NULL DEFAULT 0,
    IsHtml BIT NOT NULL,
    IsPec BIT NOT NULL,
    AttachmentName NVARCHAR(400) NOT NULL DEFAULT '',
    AttachmentPath NVARCHAR(400) NOT NULL DEFAULT '',
    InsertDate DATETIME
);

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

-- register (IA)
-- The register of the members, imported from the register's XML file (FormIAMImport): one table
-- per element of the file, named IAxx_<element>. IAID_IdentificazioneIscritto holds the members
-- (a member gone from the register keeps its row, with DeletedOn set); the other tables hold
-- their data, tied to the member by IdIscritto. PosizioneIncongruente is set by the
-- post-processing (a member with no register number). TipoAlbo: 'M' Medici, 'O' Odontoiatri;
-- CausaleCancellazione '00' or null means not cancelled. Texts carry no size: the file's values
-- are taken as they come (a size would bind the DataTables read back).
CREATE TABLE IF NOT EXISTS IAID_IdentificazioneIscritto (
    IdIscritto INT PRIMARY KEY,
    CodiceFiscaleAttuale NVARCHAR,
    CodiceFiscaleVariato NVARCHAR,
    CodiceAlrarex NVARCHAR,
    CAT NVARCHAR,
    PosizioneIncongruente BIT,
    DeletedOn DATETIME
);
CREATE TABLE IF NOT EXISTS IADA_DatiAnagrafici (
    Id INT PRIMARY KEY,
    IdIscritto INT,
    Cognome NVARCHAR,
    Nome NVARCHAR,
    Titolo NVARCHAR,
    Sesso NVARCHAR,
    DataNascita DATETIME,
    LuogoNascita NVARCHAR
);
CREATE TABLE IF NOT EXISTS IARE_Residenza (
    Id INT PRIMARY KEY,
    IdIscritto INT,
    IndirizzoResidenza NVARCHAR,
    CAP NVARCHAR,
    LuogoResidenza NVARCHAR,
    Provincia NVARCHAR
);
CREATE TABLE IF NOT EXISTS IAIA_IscrizioneAlbo (
    Id INT PRIMARY KEY,
    IdIscritto INT,
    TipoAlbo NVARCHAR,
    NumeroIscrizione NVARCHAR,
    DataIscrizione DATETIME,
    CausaleCancellazione NVARCHAR,
    DataCancellazione DATETIME
);

-- Segreterie organizzative (CMDASO)
CREATE TABLE IF NOT EXISTS T_ASO (
    ASO_ID INT PRIMARY KEY,
    ASO_Descrizione NVARCHAR(200) NOT NULL,
    ASO_URL NVARCHAR(400),
    ASO_Indirizzo NVARCHAR(400),
    ASO_Tel NVARCHAR(50),
    ASO_Fax NVARCHAR(50),
    ASO_FAX_VISIBLE INT NOT NULL DEFAULT 0,
    ASO_EMAIL NVARCHAR(200),
    ASO_NomeContatto NVARCHAR(100),
    ASO_CognomeContatto NVARCHAR(100),
    ASO_TelContatto NVARCHAR(50),
    ASO_EmailContatto NVARCHAR(200)
);

-- tenders, executives, payments
-- Sections the tender cards publish into: the ceased executives (CessatiSet moves a card there),
-- the expressions of interest and the awards below 10.000 euro (found by name).
INSERT OR IGNORE INTO A_TREVIEW VALUES ('81', '7', 'Dirigenti cessati dal rapporto di lavoro (documentazione da pubblicare sul sito web)', 'Dirigenti cessati', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('82', '2', 'Manifestazioni di interesse', 'Avvisi di manifestazione di interesse', 3);
INSERT OR IGNORE INTO A_TREVIEW VALUES ('83', '2', 'Affidamenti inferiori a 10.000 euro', 'Affidamenti di importo inferiore a 10.000 euro', 3);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1081, 'Dirigenti cessati', 'Dirigenti cessati dal rapporto di lavoro', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1082, 'Manifestazioni di interesse', 'Avvisi di manifestazione di interesse', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (1083, 'Affidamenti inferiori a 10.000 euro', 'Affidamenti di importo inferiore a 10.000 euro', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDENUMessageType VALUES (2020, 'Bandi di gara', 'Bandi di gara del profilo del committente', 1, 0, 1, 0, 0, 1, 0, 0, 0);
INSERT OR IGNORE INTO CMDDATTreeviewGrant SELECT 'operatore', CAST(NODE_PK AS INT), 1 FROM A_TREVIEW;

-- Grants: 2 publishes every card (CMDGDOGrantType.CMDPubblicaTuttiMessaggi), 3 publishes the
-- executives' cards (CMDGrantType.InsertMSNPRG).
INSERT OR IGNORE INTO CMDDATOperatorGrant VALUES ('operatore', 3);

-- Look-up lists of the combo boxes (Tabella/Campo name the list); comboid is the ANAC code of
-- a procedure (legge 190/2012, sceltaContraente).
CREATE TABLE IF NOT EXISTS T_ENUCOMBOTYPE (
    Id INT PRIMARY KEY,
    Tabella NVARCHAR(50) NOT NULL,
    Campo NVARCHAR(50) NOT NULL,
    comboid NVARCHAR(10) NOT NULL DEFAULT '',
    Descrizione NVARCHAR(200) NOT NULL
);
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (1, 'gare', 'procedura_scelta', '01', 'PROCEDURA APERTA');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (2, 'gare', 'procedura_scelta', '02', 'PROCEDURA RISTRETTA');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (3, 'gare', 'procedura_scelta', '03', 'PROCEDURA NEGOZIATA PREVIA PUBBLICAZIONE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (4, 'gare', 'procedura_scelta', '04', 'PROCEDURA NEGOZIATA SENZA PREVIA PUBBLICAZIONE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (5, 'gare', 'procedura_scelta', '05', 'DIALOGO COMPETITIVO');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (6, 'gare', 'procedura_scelta', '07', 'SISTEMA DINAMICO DI ACQUISIZIONE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (7, 'gare', 'procedura_scelta', '08', 'AFFIDAMENTO IN ECONOMIA - COTTIMO FIDUCIARIO');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (8, 'gare', 'procedura_scelta', '23', 'AFFIDAMENTO DIRETTO');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (9, 'gare', 'procedura_scelta', '24', 'AFFIDAMENTO DIRETTO A SOCIETA'' IN HOUSE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (10, 'gare', 'procedura_scelta', '26', 'AFFIDAMENTO DIRETTO IN ADESIONE AD ACCORDO QUADRO/CONVENZIONE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (11, 'gare', 'procedura_scelta', '27', 'CONFRONTO COMPETITIVO IN ADESIONE AD ACCORDO QUADRO/CONVENZIONE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (12, 'gare', 'procedura_scelta', '32', 'AFFIDAMENTO RISERVATO');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (13, 'gare', 'procedura_scelta', '33', 'PROCEDURA NEGOZIATA PER AFFIDAMENTI SOTTO SOGLIA');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (14, 'gare', 'procedura_scelta', '37', 'PROCEDURA COMPETITIVA CON NEGOZIAZIONE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (15, 'gare', 'procedura_scelta', '', 'MANIFESTAZIONE DI INTERESSE');
INSERT OR IGNORE INTO T_ENUCOMBOTYPE VALUES (16, 'gare', 'procedura_scelta', '', 'INDAGINE DI MERCATO');

-- The participants of a tender (msdid = T_MSDGARE.id); aggiudicatario 1 marks a winner, ruolo
-- and gruppo a member of a group (MANDATARIA/MANDANTE).
CREATE TABLE IF NOT EXISTS T_MSDDETTAGLI (
    id INT PRIMARY KEY,
    msdid INT NOT NULL,
    ragionesociale NVARCHAR(400) NOT NULL DEFAULT '',
    cfpiva NVARCHAR(50) NOT NULL DEFAULT '',
    ruolo NVARCHAR(50) NOT NULL DEFAULT '',
    gruppo NVARCHAR(200) NOT NULL DEFAULT '',
    identificativofiscaleestero INT NOT NULL DEFAULT 0,
    partecipazioneingruppo INT NOT NULL DEFAULT 0,
    aggiudicatario INT NOT NULL DEFAULT 0,
    Partecipante INT NOT NULL DEFAULT 0
);

-- The payments: of a tender (MessageSpoolerId = T_MSDGARE.id, as the tender card writes it) or
-- of a payment card (MessageSpoolerId = its message, whose MSDId is then the payment's id).
CREATE TABLE IF NOT EXISTS t_pagamenti (
    id INT PRIMARY KEY,
    MessageSpoolerId INT NOT NULL,
    descrizione NVARCHAR(400) NOT NULL DEFAULT '',
    importo DECIMAL(18,2) NOT NULL DEFAULT 0,
    PubblicationDate DATETIME NOT NULL,
    OperatorCode NVARCHAR(100) NOT NULL DEFAULT '',
    beneficiario NVARCHAR(400) NOT NULL DEFAULT '',
    tipologia NVARCHAR(400) NOT NULL DEFAULT '',
    datapagamento DATETIME
);

-- The executives' cards (MSDId of a message of the executives' sections).
CREATE TABLE IF NOT EXISTS T_MSDDIRIGENTI (
    id INT PRIMARY KEY,
    messagespoolerid INT NOT NULL,
    Nome NVARCHAR(100) NOT NULL DEFAULT '',
    Cognome NVARCHAR(100) NOT NULL DEFAULT '',
    Incarico NVARCHAR(400) NOT NULL DEFAULT '',
    CompensoFisso NVARCHAR(50) NOT NULL DEFAULT '',
    CompensoVariabile DECIMAL(18,2) NOT NULL DEFAULT 0,
    ImportiViaggio DECIMAL(18,2) NOT NULL DEFAULT 0,
    AmmontareEmonumentiPubblici DECIMAL(18,2) NOT NULL DEFAULT 0,
    DatiAltreCariche TEXT NOT NULL DEFAULT '',
    DataFineIncarico DATETIME NOT NULL,
    CompensiAltreCariche DECIMAL(18,2) NOT NULL DEFAULT 0,
    altriincarichi TEXT NOT NULL DEFAULT '',
    CompensiAltriIncarichi NVARCHAR(50) NOT NULL DEFAULT '',
    competenza NVARCHAR(400) NOT NULL DEFAULT '',
    NotaImporto NVARCHAR(1000) NOT NULL DEFAULT '',
    OperatorCode NVARCHAR(100) NOT NULL DEFAULT ''
);

-- The history of the cards: the record as it was when an operator saved it again.
CREATE TABLE IF NOT EXISTS CMDDATMessageSpoolerHistory (
    Id INT PRIMARY KEY,
    MessageSpoolerId INT NOT NULL,
    OperatorCode NVARCHAR(100) NOT NULL DEFAULT '',
    HistoryDate DATETIME NOT NULL,
    TypeCode NVARCHAR(10) NOT NULL DEFAULT '',
    Categoria NVARCHAR(10) NOT NULL DEFAULT '',
    Description NVARCHAR(400) NOT NULL DEFAULT '',
    Subject NVARCHAR(1000) NOT NULL DEFAULT '',
    Body TEXT NOT NULL DEFAULT '',
    MSDId INT NOT NULL DEFAULT 0,
    FatherId INT NOT NULL DEFAULT 0
);

-- tenders forms
-- The card each section of the tree opens from the main window (FormMain, Nuovo/Apri); a
-- section without a row opens the plain message card (FormMessageSpooler).
CREATE TABLE IF NOT EXISTS A_TREVIEWCARD (
    NODE_PK NVARCHAR(10) PRIMARY KEY,
    Card NVARCHAR(100) NOT NULL
);
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('3', 'FormGare');
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('4', 'FormGare');
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('5', 'FormGare');
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('6', 'FormGare');
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('62', 'FormAtti');

-- reports forms
-- The executives' sections open the executive's card, the payments' section the payment card.
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('8', 'FormDirigenti');
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('81', 'FormDirigenti');
INSERT OR IGNORE INTO A_TREVIEWCARD VALUES ('9', 'FormPagamentiTree');
